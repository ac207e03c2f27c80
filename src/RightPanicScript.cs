using UnityEngine;

[System.Serializable]
public class RightPanicScript : MonoBehaviour
{

    public GameObject faceManager;
    // Use this for initialization
    int _count;
    public void Start()
    {
        _count = 0;
    }


	// Update is called once per frame
	public void Update()
    {
        // FixedUpdate resets the count before each physics step, so this reports the Track contact of
        // the last step, also in frames that have no step.
        if (_count > 0)
            faceManager.SendMessage("ActivatePanicRight");
        else
            faceManager.SendMessage("DeactivatePanicRight");
    }

    // FixedUpdate is called before each physics step
    public void FixedUpdate()
    {
        _count = 0;
    }

    /// <summary>
    /// Counts every Track collider in the trigger, so overlapping pieces still register as one side
    /// signal.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        if (other != null && other.CompareTag("Track"))
            _count += 1;
    }
}
