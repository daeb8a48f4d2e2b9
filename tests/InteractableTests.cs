/*
 * Runs xUnit checks on a fresh Scene for each test, since xUnit creates a new class instance per
 * Fact. Each test drives the scene through Hold or direct Interactable calls, then checks the
 * animator state, the audio, the bully's health and the flags on the bone, dialogue and bowl.
 */
using UnityEngine;
using Xunit;

public class InteractableTests
{
    Scene scene = new Scene();

    [Fact]
    public void KickAndPunchHurtTheBully()
    {
        scene.Hold(scene.kickPoint, 4);
        Assert.Equal("Kick", scene.model.GetComponent<Animator>().state);
        Assert.True(scene.dog.GetComponent<AudioSource>().isPlaying);
        Assert.False(scene.kickPoint);
        scene.Hold(scene.punchPoint, 4);
        // Health starts at 1, so 0.55 means the kick and the punch together took away 0.45.
        Assert.Equal(0.55f, scene.bully.GetComponent<BullyVictimAI>().health, 0.001f);
    }

    [Fact]
    public void PickChatAndSubmit()
    {
        scene.interactable.OnInteractActivate(scene.bone, null);
        Assert.True(scene.interactable.pickBtn.activeSelf);
        scene.interactable.OnInteract();
        Assert.False(scene.bone.activeSelf);
        Assert.False(scene.interactable.interactUI.activeSelf);
        scene.Hold(scene.friend, 4);
        Assert.True(scene.friend.GetComponent<iChatC>().dialogue.activeSelf);
        scene.Hold(scene.bowl, 4);
        Assert.True(scene.bowl.GetComponent<iSubmitC>().submitted);
    }

    [Fact]
    public void LettingGoEarlyResetsTheMeter()
    {
        // Three seconds gives 30 frames, one second less than the four-second holds in the other
        // tests.
        scene.Hold(scene.bowl, 3);
        Assert.False(scene.bowl.GetComponent<iSubmitC>().submitted);
        Assert.Equal(0, scene.interactable.submitFiller.fillAmount);
        Assert.False(scene.dog.GetComponent<dogsactive>().joystickStopped);
    }
}
