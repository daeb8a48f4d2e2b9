/*
 * Shows the dialogue object by activating it when StartDialogue is called.
 */
using UnityEngine;

public class iChatC : MonoBehaviour
{
    public GameObject dialogue;

    public void StartDialogue()
    {
        dialogue.SetActive(true);
    }
}
