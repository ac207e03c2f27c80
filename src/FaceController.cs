/*
 * Shows exactly one of eight face objects and chooses which one at a fixed interval. Between
 * checks, other components report state through the public Activate and Deactivate methods, and
 * any trigger entry marks pain. Update counts the interval down each frame and then calls
 * CheckFace. CheckFace picks a face by priority (finish, pain, panic, OK, then the plain OK face)
 * and clears the per-interval flags. The finish flag is the only one it leaves set, so once raised
 * the finish face stays.
 */
using UnityEngine;


[System.Serializable]
public class FaceController : MonoBehaviour
{
    private float pain_timer;
    private float faceInterval;
    /// <summary>
    /// Seconds between face checks; at 60 frames a second and a rate of 1, Update subtracts about
    /// 0.0167 per frame and checks roughly every sixtieth frame.
    /// </summary>
    public float faceIntervalRate = 1;

    public float pain_interval = 1;
    /// <summary>
    /// Each Show method calls SetActive on all eight objects, so every one of them must be assigned
    /// in the Inspector.
    /// </summary>
    public GameObject okFace, painFace, leftOKFace, rightOKFace, leftPanicFace, rightPanicFace, panicFace, finishFace; 

    /// <summary>
    /// These flags gather what was reported since the last check; CheckFace reads them and then
    /// clears all but statusFinishFace.
    /// </summary>
    private bool statusOKLeft, statusOKRight, statusPanicLeft, statusPanicRight, statusPain, statusFinishFace;

    // Use this for initialization
    public void Start()
    {
        statusOKLeft = statusOKRight = statusPanicLeft = statusPanicRight = statusPain = false;
        // Starting from the full rate makes the first check wait one whole interval.
        faceInterval = faceIntervalRate;
    }

    // Update is called once per frame
    public void Update()
    {
        faceInterval -= Time.deltaTime;
        if (faceInterval <= 0)
        {
            CheckFace();
            // Resetting to the full rate drops any overshoot below zero, so each interval runs
            // slightly long; a rate of zero or less checks every frame.
            faceInterval = faceIntervalRate;
        }
    }

    public void CheckFace()
    {
        // The inner if-else blocks are complete, so each following else belongs to the outer
        // chain; for example, panic left set with panic right unset gives the left panic face even
        // when both OK flags are set.
        if (statusFinishFace)
            ShowFinishFace();
        else if (statusPain)
            ShowPainFace();
        else if (statusPanicLeft)
            if (statusPanicRight)
                ShowPanicFace();
            else
                ShowLeftPanicFace();
        else if (statusPanicRight)
            ShowRightPanicFace();
        else if (statusOKLeft) 
            if (statusOKRight)
                ShowOKFace();
            else
                ShowLeftOKFace();
        else if (statusOKRight)
            ShowRightOKFace();
        else ShowOKFace();

        // A flag only counts for the next check, so a single trigger entry shows the pain face for
        // one interval, while the sensor scripts keep their flags alive by sending again every
        // frame.
        statusOKLeft = statusOKRight = statusPanicLeft = statusPanicRight = statusPain = false;

    }

    public void ShowPainFace()
    {
        painFace.SetActive(true);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        rightPanicFace.SetActive(false);
        finishFace.SetActive(false);
        panicFace.SetActive(false);
    }

    public void ShowOKFace()
    {
        okFace.SetActive(true);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
        finishFace.SetActive(false);
    }

    public void ShowFinishFace()
    {
        finishFace.SetActive(true);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
    }

    /// <summary>
    /// Any collider entering counts as pain, whatever its tag.
    /// </summary>
    public void OnTriggerEnter(Collider collision)
    {
        statusPain = true;
    }

    public void ShowLeftOKFace()
    {
        leftOKFace.SetActive(true);
        okFace.SetActive(false);
        rightOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
        finishFace.SetActive(false);
    }

    public void ShowRightOKFace()
    {
        rightOKFace.SetActive(true);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
        finishFace.SetActive(false);
    }

    public void ShowPanicFace()
    {
        panicFace.SetActive(true);
        leftPanicFace.SetActive(false);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        finishFace.SetActive(false);
    }

    public void ShowLeftPanicFace()
    {
        leftPanicFace.SetActive(true);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        rightPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
        finishFace.SetActive(false);
    }

    public void ShowRightPanicFace()
    {
        rightPanicFace.SetActive(true);
        okFace.SetActive(false);
        leftOKFace.SetActive(false);
        rightOKFace.SetActive(false);
        leftPanicFace.SetActive(false);
        painFace.SetActive(false);
        panicFace.SetActive(false);
        finishFace.SetActive(false);
    }

    /// <summary>
    /// These methods are reached by name through SendMessage from the sensor scripts, so renaming
    /// one breaks its caller silently at compile time.
    /// </summary>
    public void ActivateOKLeft()
    {
        statusOKLeft = true;
    }

    public void DeactivateOKLeft()
    {
        statusOKLeft = false;
    }

    public void ActivateOKRight()
    {
       statusOKRight = true;
    }

    public void DeactivateOKRight()
    {
        statusOKRight = false;
    }

    public void ActivatePanicLeft()
    {
        statusPanicLeft = true;
    }

    public void DeactivatePanicLeft()
    {
        statusPanicLeft = false;
    }

    public void ActivatePanicRight()
    {
        statusPanicRight = true;
    }

    public void DeactivatePanicRight()
    {
        statusPanicRight = false;
    }

    /// <summary>
    /// The spelling must match the string FinishLineScript sends, and no method here clears this
    /// flag.
    /// </summary>
    public void ActivateFinshFace()
    {
        statusFinishFace = true;
    }
}
