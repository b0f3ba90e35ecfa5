using UnityEngine;

/// <summary>
/// Switches its object off DisableAfterSeconds after it is switched on.
/// </summary>
public class DisableInTime : MonoBehaviour
{
	public float DisableAfterSeconds;

	private float enabledTime;

	void OnEnable()
	{
		enabledTime = Time.time;
	}

	void Update()
	{
		if (Time.time - enabledTime >= DisableAfterSeconds)
		{
			gameObject.SetActive(false);
		}
	}
}
