/*
 * Holds an editor-set ItemId with name and time objects, and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCastleItem : MonoBehaviour
{
    public int ItemId;
    public GameObject NameLabel;
    public GameObject TimeLabel;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
