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
        // The count is cleared after each report, so contact is judged afresh every frame.
        if (_count > 0)
            faceManager.SendMessage("ActivateOKRight");
        else
            faceManager.SendMessage("DeactivateOKRight");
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
