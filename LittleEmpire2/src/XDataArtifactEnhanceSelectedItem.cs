/*
 * Has no fields; its only work is binding its GameObject to CodeUpdateManager under its class name
 * in Awake.
 */
using UnityEngine;

public class XDataArtifactEnhanceSelectedItem : MonoBehaviour
{
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
