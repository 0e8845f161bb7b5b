/*
 * Drives an excavator's four joints from four UI scrollbars and exposes track-movement flags. Each
 * frame, a scrollbar below 0.5 turns its joint toward one fixed angle and a scrollbar above 0.5
 * turns it toward the opposite angle, at 13 degrees per second of scaled time; exactly 0.5 leaves
 * the joint where it is. The chain methods set the static isForward and isReverse so that at most
 * one of them is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExcavatorHandler : MonoBehaviour
{
    public Transform BaseBody, UpperPart, FrontArm, Holder;
    public Scrollbar BasebodyScroller, UpperpartScroller, FrontArmScroller, HolderScroller;
    public GameObject ExcavatorScrollers;
    /// <summary>
    /// These are static, so all instances share them, and they keep their values across scene loads
    /// until a chain method changes them.
    /// </summary>
    public static bool isForward, isReverse;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       
        if (BasebodyScroller.value < 0.5f)
        {
            // The base yaws between -80 and 80 degrees; a full 160-degree swing takes about 12.3
            // seconds.
            Quaternion Target = Quaternion.Euler(0, -80f, 0);
            BaseBody.localRotation = Quaternion.RotateTowards(BaseBody.localRotation, Target, Time.deltaTime * 13f);
        }
		if (BasebodyScroller.value > 0.5f)
		{
			Quaternion Target = Quaternion.Euler(0, 80f, 0);
			BaseBody.localRotation = Quaternion.RotateTowards(BaseBody.localRotation, Target, Time.deltaTime * 13f);
		}

        if (UpperpartScroller.value < 0.5f)
        {
            Quaternion Target = Quaternion.Euler(40f, 0, 0);
            UpperPart.localRotation = Quaternion.RotateTowards(UpperPart.localRotation, Target, Time.deltaTime * 13f);
        }
		if (UpperpartScroller.value > 0.5f)
		{
			Quaternion Target = Quaternion.Euler(-40f, 0, 0);
			UpperPart.localRotation = Quaternion.RotateTowards(UpperPart.localRotation, Target, Time.deltaTime * 13f);
		}

        if (FrontArmScroller.value < 0.5f)
        {
            Quaternion Target = Quaternion.Euler(30f, 0, 0);
            FrontArm.localRotation = Quaternion.RotateTowards(FrontArm.localRotation, Target, Time.deltaTime * 13f);
        }
		if (FrontArmScroller.value > 0.5f)
		{
			Quaternion Target = Quaternion.Euler(-50f, 0, 0);
			FrontArm.localRotation = Quaternion.RotateTowards(FrontArm.localRotation, Target, Time.deltaTime * 13f);
		}

        if (HolderScroller.value < 0.5f)
        {
            Quaternion Target = Quaternion.Euler(40f, 0, 0);
            Holder.localRotation = Quaternion.RotateTowards(Holder.localRotation, Target, Time.deltaTime * 13f);
        }
		if (HolderScroller.value > 0.5f)
		{
			Quaternion Target = Quaternion.Euler(-40f, 0, 0);
			Holder.localRotation = Quaternion.RotateTowards(Holder.localRotation, Target, Time.deltaTime * 13f);
		}
    }

    public void ForwardMoveChain()
    {
        isForward = true;
        isReverse = false;
    }

    public void ForwardStopChain()
    {
        isForward = false;
        isReverse = false;
    }

    public void ReverseMoveChain()
    {
        isReverse = true;
        isForward = false;
    }

    /// <summary>
    /// Centering all four scrollbars freezes every joint at its current angle; it does not return
    /// the joints to a rest pose.
    /// </summary>
    public void Neutral()
    {
        BasebodyScroller.value = 0.5f;
        UpperpartScroller.value = 0.5f;
        FrontArmScroller.value = 0.5f;
        HolderScroller.value = 0.5f;
    }
    
}
