using UnityEngine;

[System.Serializable]
public class RightOKScript : MonoBehaviour
{
    public GameObject faceManager;
    int _count;
    
    public void Start()
    {
        _count = 0;
    }
    
    public void Update()
    {
        // The count is cleared before each physics step, so contact is judged afresh every step.
        if (_count > 0)
            faceManager.SendMessage("ActivateOKRight");
        else
            faceManager.SendMessage("DeactivateOKRight");
    }

    // FixedUpdate is called before each physics step
    public void FixedUpdate()
    {
        _count = 0;
    }

	/// <summary>
	/// Counts Track colliders in the trigger; any count above zero reports contact.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
		if (other != null && other.CompareTag("Track"))
            _count += 1;
	}
}
