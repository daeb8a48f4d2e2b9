/*
 * Picking deactivates this component's own object, which hides it.
 */
using UnityEngine;

public class iPickC : MonoBehaviour
{
    public void Pick()
    {
        gameObject.SetActive(false);
    }
}
