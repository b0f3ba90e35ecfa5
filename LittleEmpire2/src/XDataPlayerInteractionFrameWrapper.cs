/*
 * Holds the buttons, labels and button table of a player-interaction popup, and registers its
 * GameObject with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataPlayerInteractionFrameWrapper : MonoBehaviour
{
	public GameObject NameLabel;
	public GameObject BtnDelete;
	public GameObject BtnVisit;
	public GameObject BtnFriend;		
	public GameObject BtnMail;
	public GameObject GoAlliance;
	public UILabel FriendLabel;
    public UILabel LabAllianceName;
	public UITable TabBtns;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
