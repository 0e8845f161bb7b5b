/*
 * Tilts a dumper's back body and back door toward fixed angles chosen by two UI scrollbars, at 10
 * degrees per second of scaled time, so the parts stop moving while the game is frozen.
 */
using UnityEngine;
using UnityEngine.UI;

public class DumperController : MonoBehaviour
{
    public Transform BackBody, BackDoor;
    public Scrollbar BackBodyScroller, BackDoorScroller;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // A value of exactly 0.5 matches neither branch, so the part holds its current angle, and
        // Neutral uses this to stop both parts. For example, the back body takes 4.5 seconds to go
        // from 0 to 45 degrees.
        if (BackBodyScroller.value < 0.5f)
        {
            Quaternion Target = Quaternion.Euler(-20f, 0, 0);
            BackBody.localRotation = Quaternion.RotateTowards(BackBody.localRotation, Target, Time.deltaTime * 10f);
        }
        if (BackBodyScroller.value > 0.5f)
        {
            Quaternion Target = Quaternion.Euler(45f, 0, 0);
            BackBody.localRotation = Quaternion.RotateTowards(BackBody.localRotation, Target, Time.deltaTime * 10f);
        }

        if (BackDoorScroller.value < 0.5f)
        {
            Quaternion Target = Quaternion.Euler(-100f, 0, 0);
            BackDoor.localRotation = Quaternion.RotateTowards(BackDoor.localRotation, Target, Time.deltaTime * 10f);
        }
        if (BackDoorScroller.value > 0.5f)
        {
            Quaternion Target = Quaternion.Euler(0f, 0, 0);
            BackDoor.localRotation = Quaternion.RotateTowards(BackDoor.localRotation, Target, Time.deltaTime * 10f);
        }
    }

    public void Neutral()
    {
        BackBodyScroller.value = 0.5f;
        BackDoorScroller.value = 0.5f;
    }
}
