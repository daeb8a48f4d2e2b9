// Does the engine's part: builds the scene, sends Start and Update, presses the button.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Every field initializer builds a new GameObject, so each Scene, including the one made for
    /// each test, owns its own separate objects.
    /// </summary>
    public GameObject dog = new GameObject("Dog"), model = new GameObject("Model"), bully = new GameObject("Bully");
    public GameObject kickPoint = new GameObject("KickPoint"), punchPoint = new GameObject("PunchPoint");
    public GameObject bone = new GameObject("Bone"), friend = new GameObject("Friend"), bowl = new GameObject("Bowl");
    public Interactable interactable;
    QuestManager manager = new GameObject("QuestManager").AddComponent<QuestManager>();

    public Scene()
    {
        model.AddComponent<Animator>();
        dog.AddComponent<dogsactive>().currentModel = model;
        // The AudioSource goes on the dog itself, so dog.GetComponent<AudioSource>() returns the
        // same source that is stored as kickSound.
        dog.AddComponent<SoundContainer>().kickSound = dog.AddComponent<AudioSource>();
        interactable = dog.AddComponent<Interactable>();
        interactable.interactUI = new GameObject("InteractUI");
        interactable.pickBtn = new GameObject("PickBtn");
        interactable.submitBtn = new GameObject("SubmitBtn");
        interactable.submitFiller = new GameObject("SubmitFiller").AddComponent<Image>();
        bully.AddComponent<BullyVictimAI>();
        // The chained assignment makes the bully's transform the parent of both points.
        kickPoint.transform.parent = punchPoint.transform.parent = bully.transform;
        bone.AddComponent<iPickC>();
        GameObject dialogue = new GameObject("Dialogue");
        dialogue.SetActive(false);
        friend.AddComponent<iChatC>().dialogue = dialogue;
        bowl.AddComponent<iSubmitC>();
        // Start reaches every component on the dog that declares a Start method, in the order the
        // components were added.
        dog.SendMessage("Start");
        interactable.OnInteractDeactivate();
    }

    public void Hold(GameObject obj, float seconds)
    {
        interactable.OnInteractActivate(obj, manager);
        interactable.OnInteractionDown();
        Time.deltaTime = 0.1f;
        // With deltaTime at 0.1, the loop runs one frame for each count below seconds times ten: 4
        // gives 40 Update calls, and 2.25 gives 23, which is 2.3 simulated seconds.
        for (int frame = 0; frame < seconds * 10; frame++)
        {
            dog.SendMessage("Update");
        }
        // Release comes only after the last frame, so every hold lasts the full frame count.
        interactable.OnInteractionUp();
    }

    static void Main(string[] args)
    {
        Scene scene = new Scene();
        // args[0] must be present and must parse as a float in the current culture, or this line
        // throws.
        float seconds = float.Parse(args[0]);
        foreach (GameObject obj in new[] { scene.kickPoint, scene.punchPoint, scene.bone, scene.friend, scene.bowl })
        {
            scene.Hold(obj, seconds);
        }
        Console.WriteLine($"bully health {scene.bully.GetComponent<BullyVictimAI>().health}, bone picked {!scene.bone.activeSelf}, chatting {scene.friend.GetComponent<iChatC>().dialogue.activeSelf}, submitted {scene.bowl.GetComponent<iSubmitC>().submitted}");
    }
}
