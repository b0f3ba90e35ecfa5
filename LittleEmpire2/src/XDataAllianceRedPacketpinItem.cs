/*
 * Stores two label references and one GameObject for an entry, and binds its GameObject to
 * CodeUpdateManager when Awake runs.
 */
using UnityEngine;

public class XDataAllianceRedPacketpinItem : MonoBehaviour
{
    public UILabel Mojo;
    public UILabel Name;
    public GameObject LotterItem;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
