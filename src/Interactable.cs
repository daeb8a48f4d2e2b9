/*
 * Shows an interaction prompt for the object the player is near, then runs that object's pick,
 * chat, submit, kick or punch action. A caller passes the object and a QuestManager to
 * OnInteractActivate, which shows the buttons that match the object's components. OnInteract acts
 * on the stored object and then hides the prompt through OnInteractDeactivate. Holding the
 * interact button fills a bar in Update, and when the bar is full the hold is released and
 * OnInteract fires. Start reads the model from a dogsactive component on the same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Interactable : MonoBehaviour
{
    public GameObject interactUI;
    public GameObject pickBtn, submitBtn;
    public Text submitText;
    public Image submitFiller;

    GameObject interactedObject;

    string interactType = string.Empty;
    GameObject currentModel;
    dogsactive dogsActive;
    QuestManager manager;

    /// <summary>
    /// Hold progress from 0 to 1, reset to 0 on release.
    /// </summary>
    float submissionCount;
    bool interactDown;

    void Start()
    {
        
        dogsActive = GetComponent<dogsactive>();
        currentModel = dogsActive.currentModel;
    }

    void Update()
    {
        if (interactDown)
        {
            // At 0.3 per second, a hold takes about 3.3 seconds to reach 1, whatever the frame
            // rate.
            submissionCount += (0.3f * Time.deltaTime);
            submitFiller.fillAmount = submissionCount;

            if (submissionCount >= 1)
            {
                // Releasing first clears the bar, the animation and the joystick lock; OnInteract
                // then hides the prompt.
                OnInteractionUp();
                OnInteract();
            }
        }
    }

    public void OnInteractActivate(GameObject obj,QuestManager questM)
    {
        interactUI.SetActive(true);
        // The object's name becomes the type that OnInteract compares with "KickPoint" and
        // "PunchPoint".
        interactType = obj.name;
        interactedObject = obj;
        manager = questM;

        if (interactedObject.GetComponent<iPickC>())
        {
            pickBtn.SetActive(true);
        }

        // Chat objects reuse the pick button, so both are started by the same control.
        if (interactedObject.GetComponent<iChatC>())
        {
            pickBtn.SetActive(true);
        }

        if (interactedObject.GetComponent<iSubmitC>())
        {
            submitBtn.SetActive(true);
            submitFiller.gameObject.SetActive(true);
        }
    }

    public void OnInteractDeactivate()
    {
        interactUI.SetActive(false);
        interactType = string.Empty;
        interactedObject = null;

        pickBtn.SetActive(false);
        submitBtn.SetActive(false);
        submitFiller.gameObject.SetActive(false);
    }

    public void OnInteract()
    {
        if (interactType == "KickPoint")
        {
            currentModel.GetComponent<Animator>().Play("Kick");
            // The hit point's parent must carry BullyVictimAI; a kick passes 0.3 and a punch
            // passes 0.15.
            interactedObject.transform.parent.GetComponent<BullyVictimAI>().GetAttacked("Kick",0.3f, manager);
            GetComponent<SoundContainer>().PlayKickSound();
            Destroy(interactedObject);
        }


        if (interactType == "PunchPoint")
        {
            currentModel.GetComponent<Animator>().Play("Punch");
            interactedObject.transform.parent.GetComponent<BullyVictimAI>().GetAttacked("Punch",0.15f, manager);
            GetComponent<SoundContainer>().PlayKickSound();
            Destroy(interactedObject);
        }

        // Unity's Destroy takes effect at the end of the frame, so the object is still reachable
        // for these checks.
        if (interactedObject.GetComponent<iPickC>())
        {
            interactedObject.GetComponent<iPickC>().Pick();
        }

        if (interactedObject.GetComponent<iChatC>())
        {
            interactedObject.GetComponent<iChatC>().StartDialogue();
        }

        if (interactedObject.GetComponent<iSubmitC>())
        {
            interactedObject.GetComponent<iSubmitC>().Submit();
        }

        OnInteractDeactivate();
    }

    public void OnInteractionDown()
    {
        interactDown = true;

        // The animation and joystick changes apply only if a model was found at Start.
        if (currentModel)
        {
            currentModel.GetComponent<Animator>().SetFloat("Interaction", 1);
            dogsActive.StopJoystick(true);
        }

    }

    public void OnInteractionUp()
    {
        interactDown = false;
        submissionCount = 0;
        submitFiller.fillAmount = submissionCount;

        if (currentModel)
        {
            currentModel.GetComponent<Animator>().SetFloat("Interaction", 0);
            dogsActive.ResumeJoystick();
        }

    }

    /// <summary>
    /// Changes the sprite only when the button has a SpriteChanger; otherwise it does nothing.
    /// </summary>
    void SetButtonSprite(int index, GameObject button)
    {
        if (button.GetComponent<SpriteChanger>())
        {
            button.GetComponent<SpriteChanger>().SetSprite(index);
        }
    }

}
