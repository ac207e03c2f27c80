/*
 * When a Player-tagged collider enters, this script tells faceManager to show the finish face and
 * disable control, then loads the Aspen level five seconds later.
 */
using UnityEngine;

[System.Serializable]
public class FinishLineScript : MonoBehaviour
{
    public GameObject faceManager;
    float _countdown;
    bool restart;

    public void Start()
    {
    }


    public void Update()
    {
        if (restart)
        {
            _countdown -= Time.deltaTime;
            if (_countdown >= 0) return;
            Application.LoadLevel("Aspen");
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            faceManager.SendMessage("ActivateFinshFace");
            faceManager.SendMessage("SetControllable", false);
            restart = true;
            // Entering again restarts the full five-second countdown.
            _countdown = 5;
        }
    }
}
