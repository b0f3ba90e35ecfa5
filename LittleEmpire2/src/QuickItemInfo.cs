/*
 * Keeps an item id, level and count flag on a UI object and passes them to
 * UIUtils.OnIconClickShowTips on click; Awake copies them from a sibling XDataQuickItemInfo.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI.Utils;

public class QuickItemInfo : MonoBehaviour
{
	public int Gid = 0;
	public int Level = 0;
	public bool NeedShowNum = false;

	public void Init(int itemGid, int level = 0, bool needShowNum = false)
	{
		Gid = itemGid;
		Level = level;
		NeedShowNum = needShowNum;
	}

	void OnClick()
	{
		UIUtils.OnIconClickShowTips(Gid, Level, NeedShowNum, 0, 0);
	}

    void Awake()
    {
        XDataQuickItemInfo info = GetComponent<XDataQuickItemInfo>();
        // Without that data component the fields keep their defaults until Init sets them.
        if(info != null)
        {
            enabled = info.enabled;
            Gid = info.Gid;
            Level = info.Level;
            NeedShowNum = info.NeedShowNum;
        }
    }
}
