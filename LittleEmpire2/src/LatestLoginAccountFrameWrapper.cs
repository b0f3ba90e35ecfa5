/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class LatestLoginAccountFrameWrapper : MonoBehaviour
{
	void Start()
	{
	}
	
	void Update()
	{
	}
}
