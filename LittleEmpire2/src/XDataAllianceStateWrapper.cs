/*
 * Holds a single sprite reference and binds its GameObject to CodeUpdateManager under its class
 * name in Awake.
 */
using UnityEngine;

public class XDataAllianceStateWrapper : MonoBehaviour
{
    public UISprite Icon;
	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
