using UnityEngine;

[System.Serializable]
public class PlayerControlScript : MonoBehaviour
{
    // Whether the player may be controlled; the finish line turns it off until the level reloads.
    public bool controllable = true;

    public void SetControllable(bool value)
    {
        controllable = value;
    }
}
