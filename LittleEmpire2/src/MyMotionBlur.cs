using UnityEngine;

/// <summary>
/// Stand-in for the camera's motion blur image effect: the transition switches it on and off;
/// this build draws nothing, so it only holds that state.
/// </summary>
public class MyMotionBlur : MonoBehaviour
{
}
