/*
 * Holds before and after attribute object references and binds its GameObject to CodeUpdateManager
 * in Awake.
 */
using UnityEngine;

public class XDataArtifactWashConfirmItem : MonoBehaviour
{
    public GameObject AttrBefore;
    public GameObject AttrAfter;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
