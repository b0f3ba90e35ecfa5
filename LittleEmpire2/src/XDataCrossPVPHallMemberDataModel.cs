/*
 * Holds a player object and a number label, and binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataCrossPVPHallMemberDataModel : MonoBehaviour
{
    public GameObject PlayerObj;
    public UILabel LabNum;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
