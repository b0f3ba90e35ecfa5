using UnityEngine;

/// <summary>
/// Holds no state and handles no events; it only exists as an attachable component.
/// </summary>
public class CheckboxMessager : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
