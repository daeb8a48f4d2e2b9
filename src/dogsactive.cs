/*
 * Holds the current model and a flag that StopJoystick sets to its argument and ResumeJoystick
 * clears.
 */
using UnityEngine;

public class dogsactive : MonoBehaviour
{
    public GameObject currentModel;
    public bool joystickStopped;

    public void StopJoystick(bool stop)
    {
        joystickStopped = stop;
    }

    public void ResumeJoystick()
    {
        joystickStopped = false;
    }
}
