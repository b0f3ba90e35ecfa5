/*
 * A ranking row is filled from a view object passed to InitiateByData, and the row whose name
 * matches the logged-in user is highlighted. Its review button hands the row's rank to
 * HeroToBattleFrame and requests that player's army layout by id. The click handler reads RankView
 * when the click happens, so InitiateByData must run before any click, or RankView is still null.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using view;

/// <summary>
/// One row of the tower ranking, which can open the player's army layout.
/// </summary>
public class TowerRaidRankItem : MonoBehaviour
{
    public UISprite SpBackground;
    public UISprite SpRanking;
    public UILabel LabRank;
    public UILabel LabName;
    public UILabel LabLevel;
    public UILabel LabStatus;
    public UIButton BtnReivew;
    public UISprite SpOnSelect;
    public UISprite SpOnCurrent;
    
    private PBViewRaidTowerRankItem mView;

    void Awake()
    {
        // When the XData component exists its references replace the inspector fields; otherwise
        // the inspector values stay.
        XDataTowerRaidRankItem xData = GetComponent<XDataTowerRaidRankItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            SpBackground = xData.SpBackground;
            SpRanking = xData.SpRanking;
            LabRank = xData.LabRank;
            LabName = xData.LabName;
            LabLevel = xData.LabLevel;
            LabStatus = xData.LabStatus;
            BtnReivew = xData.BtnReivew;
            SpOnSelect = xData.SpOnSelect;
            SpOnCurrent = xData.SpOnCurrent;
        }
    }

    void Start()
    {
        // The lambda reads RankView on each click rather than capturing it here, so a row refilled
        // with new data requests the new player.
        UIEventListener.Get(BtnReivew.gameObject).onClick = go =>
        {
            HeroToBattleFrame.Instance.UseLight = false;
            // The rank is stored before the visit request is sent.
            HeroToBattleFrame.Instance.RaidUserIndex = RankView.rank;
            Http_HeroManagemnet_Sender.VisitArmyLayout(RankView.id, false);
        };

        // Focus changes reach SpOnSelect both through this listener and through the OnSelect
        // message below.
        UIEventListener.Get(BtnReivew.gameObject).onSelect = (go, state) =>
        {
            SpOnSelect.enabled = state;
        };
    }

    /// <summary>
    /// Ranks are zero-based. Ranks 0 to 2 get medal sprites and a tinted background, and later
    /// ranks show rank+1 as text, so rank 3 shows "4".
    /// </summary>
    void InitiateByData(object data)
    {
        RankView = (PBViewRaidTowerRankItem)data;
        // The rank text is cleared first because the top-three cases never set it, so a reused row
        // would otherwise keep an old number.
        LabRank.text = string.Empty;
        switch (RankView.rank)
        {
            case 0:
                SpRanking.spriteName = "ui_panel_icon_top1";
                SpRanking.enabled = true;
                SpBackground.color = new Color(1f, 0.980392158f, 0.78431374f);
                break;
            case 1:
                SpRanking.spriteName = "ui_panel_icon_top2";
                SpRanking.enabled = true;
                SpBackground.color = new Color(1f, 0.980392158f, 0.78431374f);
                break;
            case 2:
                SpRanking.spriteName = "ui_panel_icon_top3";
                SpRanking.enabled = true;
                SpBackground.color = new Color(1f, 0.980392158f, 0.78431374f);
                break;
            default:
                LabRank.text = (RankView.rank + 1).ToString();
                // White is set again here so a row reused from a top-three entry loses the tint.
                SpBackground.color = Color.white;
                SpRanking.enabled = false;
                break;
        }
        LabName.text = RankView.name;
        // The level is zero-based, so level 0 shows "Lv:1".
        LabLevel.text = "Lv:" + (RankView.level + 1);
        // Every fill starts with the selection highlight off.
        SpOnSelect.enabled = false;
        
        var userSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        // The current player is matched by name alone.
        if (RankView.name.Equals(userSys.ViewUser.userInfo.name))
        {
            SpOnCurrent.enabled = true;
        }
        else
        {
            SpOnCurrent.enabled = false;
        }
        // Requires a tower config for raidGid.
        LabStatus.text = MultilanguageMgr.GetMutiText("text_1669") + App.Game.ConfigureMgr.GetRaidTowerConf(RankView.raidGid).GetCurrentLevelStr();
    }

    void OnSelect(bool isSelected)
    {
        SpOnSelect.enabled = isSelected;
    }

    public PBViewRaidTowerRankItem RankView
    {
        // The setter only stores the view; the labels change only when InitiateByData runs.
        set
        {

            mView = value;
        }
        get { return mView; }
    }
}
