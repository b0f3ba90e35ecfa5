using UnityEngine;

/// <summary>
/// Destroys its object DelayTime seconds after it starts, as a played effect's copy needs.
/// </summary>
public class Deleter : MonoBehaviour
{
	public float DelayTime = 2f;

	void Start()
	{
		Destroy(gameObject, DelayTime);
	}
}
