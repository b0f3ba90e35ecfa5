/*
 * Keeps references to the user, packet and button labels and the open button of one packet entry.
 * Awake binds the GameObject to CodeUpdateManager under its class name.
 */
using UnityEngine;

public class XDataAllianceRedPacketItem : MonoBehaviour
{
    public UILabel UserName;
    public UILabel Mojo;
    public GameObject OpenBtn;
    public UILabel BtnText;
    public UILabel PacketName;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
