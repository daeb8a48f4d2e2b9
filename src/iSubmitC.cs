/*
 * Records a submission by setting a flag that nothing here clears.
 */
using UnityEngine;

public class iSubmitC : MonoBehaviour
{
    public bool submitted;

    public void Submit()
    {
        submitted = true;
    }
}
