using UnityEngine;
using LittleEmpire2;
/// <summary>
/// Turns off its BoxCollider on click and turns it back on about five seconds later.
/// </summary>
public class OnceButton : MonoBehaviour {

	float time;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		time += App.Clock.DeltaTimeSec;
		// The timer runs all the time, never only since the click, so the collider can come back
		// any time up to five seconds after a click.
		if(time > 5.0f)
		{
			time = 0.0f;
			GetComponent<BoxCollider>().enabled = true;
		}
	}

	void OnClick()
	{
		GetComponent<BoxCollider>().enabled = false;
	}
}
