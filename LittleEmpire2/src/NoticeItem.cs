/*
 * Announcement entry: SetText shows the title as given and the body after DecodeSlashChar.
 * GetHeight returns the body label's height plus 100, so a 240-high body gives 340.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using view;
using UnityEngine;
using static LittleEmpire2.MultilanguageMgr;

public class NoticeItem : MonoBehaviour
{
    /// <summary>
    /// 公告标题
    /// </summary>
    public UILabel Title;

    /// <summary>
    /// 公告内容
    /// </summary>
    public UILabel Desc;
	
	void Awake()
    {
		XDataNoticeItem mXData = GetComponent<XDataNoticeItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.Title = mXData.Title;
			this.Desc = mXData.Desc;
		}
    }

    public void SetText(string title, string desc)
    {
        Title.text   = title;
        Desc.text    = desc.DecodeSlashChar();
    }

    public int GetHeight()
    {
        return Desc.height + 100;
    }
}
