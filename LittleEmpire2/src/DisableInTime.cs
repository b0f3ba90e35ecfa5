using UnityEngine;

/// <summary>
/// Switches its game object off DisableAfterSeconds after each time it is switched on. The time
/// is read when it runs out, so it may be set after the object is switched on. Real time is
/// used, so a paused game still switches it off.
/// </summary>
public class DisableInTime : MonoBehaviour
{
    public float DisableAfterSeconds = 1f;

    private float enabledAt;

    void OnEnable()
    {
        enabledAt = Time.realtimeSinceStartup;
    }

    void Update()
    {
        if (Time.realtimeSinceStartup - enabledAt >= DisableAfterSeconds)
        {
            gameObject.SetActive(false);
        }
    }
}
