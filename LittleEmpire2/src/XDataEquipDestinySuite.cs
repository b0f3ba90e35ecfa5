/*
 * Holds a UITable, an equip item object, and name and description labels, and binds its GameObject
 * to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipDestinySuite : MonoBehaviour
{
    public UITable TableEquips;
    public GameObject GoEquipItem;
    public UILabel LabName;
    public UILabel LabDesc;
    // Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
