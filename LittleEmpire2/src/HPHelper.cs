/*
 * Component with empty Start and Update methods, so attaching it adds no behavior.
 */
using UnityEngine;

public class HPHelper : MonoBehaviour
{
	void Start () {
	
	}
	
	void Update () {
	
	}
}
