/*
 * Sets the Image sprite on its object to the entry at the given index; an index outside the array
 * throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteChanger : MonoBehaviour
{
    public Sprite[] sprites;

    public void SetSprite(int index)
    {
        GetComponent<Image>().sprite = sprites[index];
    }
}
