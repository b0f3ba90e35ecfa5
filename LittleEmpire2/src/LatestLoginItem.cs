using UnityEngine;

/// <summary>
/// Behaviour with no logic, kept as a component type.
/// </summary>
public class LatestLoginItem : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
