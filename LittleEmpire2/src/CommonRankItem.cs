/*
 * Draws one row of a generic ranking list from a CommonRankItemData. Ranks 0 to 2 get a medal
 * sprite and a tinted background, and later ranks get a numeric label. Start wires the review
 * button so that it enables the light-army flag on HeroToBattleFrame and requests the ranked
 * user's army layout. That request reads rankData, so InitiateByData must run before the button is
 * pressed.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using view;
using rpc;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class CommonRankItem : MonoBehaviour {

	/// <summary>
	/// 等级背景
	/// </summary>
	public UISprite SpBackground;
	/// <summary>
	/// 排名眩图
	/// </summary>
	public UISprite SpRanking;
	/// <summary>
	/// 排名文字
	/// </summary>
	public UILabel LabRank;
	/// <summary>
	/// 名字文字
	/// </summary>
	public UILabel LabName;

	/// <summary>
	/// 等级文字
	/// </summary>
	public UILabel LabLevel;

	/// <summary>
	/// 状态
	/// </summary>
	public UILabel LabStatus;

	/// <summary>
	/// 查看按钮
	/// </summary>
	public UIButton BtnReivew;

	/// <summary>
	/// 选中
	/// </summary>
	public UISprite SpOnSelect;

	/// <summary>
	/// 标记为当前
	/// </summary>
	public UISprite SpOnCurrent;

	private CommonRankItemData rankData;

	void Start()
    {
		// The handler reads rankData at click time rather than at registration, so it always
		// targets the row's latest data.
		UIEventListener.Get(BtnReivew.gameObject).onClick = (go)=>{
			//使用lightArmy
			HeroToBattleFrame.Instance.UseLight = true;
			Http_HeroManagemnet_Sender.VisitArmyLayout(rankData.UserId, false);

		};

		UIEventListener.Get(BtnReivew.gameObject).onSelect = (go, state)=>{
			SpOnSelect.enabled = state;

		};
	}

	/// <summary>
	/// The data is cast with as, so anything other than a CommonRankItemData leaves rankData null
	/// and fails at the switch. SpOnSelect is reset on every call so a reused row does not keep its
	/// old highlight.
	/// </summary>
	public void InitiateByData(object data)
    {
		this.rankData = data as CommonRankItemData;
		LabRank.text = string.Empty;

        switch (this.rankData.Rank)
        {
			// Rank is zero-based: 0, 1 and 2 select the top1, top2 and top3 sprites and share one
			// background tint, and the number label stays empty.
			case 0:
				this.SpRanking.spriteName ="ui_panel_icon_top1";
				this.SpRanking.enabled = true;
				
				this.SpBackground.color = new Color(1,0.98039215687f,0.78431372549f);
				break;
			case 1:
				this.SpRanking.spriteName ="ui_panel_icon_top2";
				this.SpRanking.enabled = true;
				this.SpBackground.color = new Color(1,0.98039215687f,0.78431372549f);
				break;
			case 2:
				this.SpRanking.spriteName ="ui_panel_icon_top3";
				this.SpRanking.enabled = true;
				this.SpBackground.color = new Color(1,0.98039215687f,0.78431372549f);
				break;
			// Every other rank shows its one-based position, so Rank 7 displays "8" on a white
			// background with no medal sprite.
			default:
				LabRank.text = (this.rankData.Rank + 1).ToString();
				SpBackground.color = Color.white;
				this.SpRanking.enabled =false;
				break;
        }

        LabName.text = rankData.Name;
		LabLevel.text = "Lv:"+(rankData.Level+1);
		SpOnSelect.enabled = false;
		SpOnCurrent.enabled = rankData.IsCurrent;
		LabStatus.text = rankData.Desc;
	}

	void OnSelect(bool isSelected)
    {
		this.SpOnSelect.enabled = isSelected;


	}
	void Awake()
    {
         XDataCommonRankItem XData = GetComponent<XDataCommonRankItem>();

        if(XData != null)
        {
            enabled = XData.enabled;
            SpBackground = XData.SpBackground;
            SpRanking = XData.SpRanking;
            LabRank = XData.LabRank;
            LabName = XData.LabName;
            LabLevel = XData.LabLevel;
            LabStatus = XData.LabStatus;
            BtnReivew = XData.BtnReivew;
            SpOnSelect = XData.SpOnSelect;
            SpOnCurrent = XData.SpOnCurrent;
        }
    }

}
