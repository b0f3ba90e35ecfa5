using UnityEngine;

/// <summary>
/// Destroys its game object DelayTime seconds after it starts. Set DelayTime right after
/// AddComponent; the countdown begins on the next frame.
/// </summary>
public class Deleter : MonoBehaviour
{
    /// <summary>
    /// Seconds to live; an effect that leaves it unset lives 3 seconds.
    /// </summary>
    public float DelayTime = 3f;

    void Start()
    {
        Destroy(gameObject, DelayTime);
    }
}
