/*
 * Holds one selection marker object and binds its GameObject to CodeUpdateManager under its class
 * name.
 */
using UnityEngine;

public class XDataArtifactWashStarAttItem : MonoBehaviour
{
    public GameObject SelectObj;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
