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
        // Update resets the count each frame, so this reports only Track contact counted since the
        // last frame.
        if (_count > 0)
            faceManager.SendMessage("ActivatePanicRight");
        else
            faceManager.SendMessage("DeactivatePanicRight");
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
