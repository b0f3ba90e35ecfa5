/*
 * Shows one soldier type in a castle slot and opens that soldier's recruitment details when
 * clicked. InitCastleSoldier either fills the name, count, level and icon from warrior
 * configuration and army data, or blanks the slot and hides its level and count icons. It records
 * the id in SoldierId, which OnClick later reads to build a SoldierRecruitmentInfo and send it as
 * a GUI message. Awake may first replace every serialized reference with those held by an attached
 * XDataCastleSoldier.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using view;
using rpc;
using config;
using LittleEmpire2.GameLogic.DataSystem;

public class CastleSoldier : MonoBehaviour
{
    public int SoldierId = 0;
    public GameObject NameLabel = null;
    public GameObject LevelLabel = null;
    public GameObject NumLabel = null;
    public GameObject Icon = null;

    public GameObject LvIcon = null;
    public GameObject NumIcon = null;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// An Id of 0 or below means an empty slot. Every label and the icon sprite are cleared, and
    /// LvIcon and NumIcon are hidden.
    /// </summary>
    void InitCastleSoldier(int Id)
    {
        // SoldierId is stored before anything else, so OnClick acts on this id. For an empty slot
        // the stored value is at most 0, which OnClick ignores.
        SoldierId = Id;
        if (Id > 0)
        {
            LvIcon.SetActive(true);
            NumIcon.SetActive(true);
            PBWarriorItemConf Conf = App.Game.ConfigureMgr.GetWarriorConf(Id);

            UILabel label = NameLabel.GetComponent<UILabel>();
            label.text = MultilanguageMgr.GetMutiText(Conf.nameId);
            DataSysWarrior sysWarrior = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DataSys_Army) as DataSysWarrior;
            label = NumLabel.GetComponent<UILabel>();
            DataSysUser user = App.Game.DataSysMgr.GetDataSys((int)GlobalType.User) as DataSysUser;

            PBViewCrusade bvc = user.ViewUser.crusade;
            // When the castle frame is open and the crusade is at a nonzero stage, the count label
            // is not written and keeps whatever text it already had.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.CastleFrame) &&
                    bvc != null && bvc.currentStage != 0)
            {
            }
            else
            {
                label.text = sysWarrior.GetSoldierCount(Id).ToString();
            }
            label = LevelLabel.GetComponent<UILabel>();
            // The production level is stored zero-based, so a stored level of 2 shows as "Lv3".
            label.text = "Lv" + (sysWarrior.GetSoldierProductLevel(Id) + 1);

            UISprite sprite = Icon.GetComponent<UISprite>();
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(Id);
            sprite.spriteName = conf.icon;
        }
        else
        {
            LvIcon.SetActive(false);
            NumIcon.SetActive(false);
            UILabel label = NameLabel.GetComponent<UILabel>();
            label.text = string.Empty;

            DataSysWarrior sysWarrior = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DataSys_Army) as DataSysWarrior;
            label = NumLabel.GetComponent<UILabel>();
            label.text = string.Empty;

            label = LevelLabel.GetComponent<UILabel>();
            label.text = string.Empty;

            UISprite sprite = Icon.GetComponent<UISprite>();
            sprite.spriteName = string.Empty;
        }
    }

    /// <summary>
    /// Only runs for a real soldier id (above 0). It gathers the current count, level and localized
    /// name into the message that the GUI message manager dispatches.
    /// </summary>
    void OnClick()
    {
        if (SoldierId > 0)
        {
            SoldierItemInfoMsg msg = new SoldierItemInfoMsg("SoldierItemInfoMsg");
            SoldierRecruitmentInfo info = new SoldierRecruitmentInfo();
            info.Type = SoldierId;
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(SoldierId);
            DataSysWarrior sysWarrior = App.Game.DataSysMgr.GetDataSys((int)GlobalType.DataSys_Army) as DataSysWarrior;
            info.CurrnetNum = sysWarrior.GetSoldierCount(SoldierId);
            info.Level = sysWarrior.GetSoldierProductLevel(SoldierId);
            info.Name = MultilanguageMgr.GetMutiText(conf.nameId);
            // Two building production configuration ids are tried in order for this level and
            // soldier. If neither has an entry, CostGold and SpendTime stay as the new info object
            // holds them.
            PBBuildingProductionConf pbConf = App.Game.ConfigureMgr.GetBuildingProductionConf(10000008, info.Level, SoldierId);
            if (pbConf != null)
            {
                info.CostGold = App.Game.ConfigureMgr.GetCostGold(pbConf);
                info.SpendTime = pbConf.useTime;
            }
            else
            {
                pbConf = App.Game.ConfigureMgr.GetBuildingProductionConf(10000010, info.Level, SoldierId);
                if (pbConf != null)
                {
                    info.CostGold = App.Game.ConfigureMgr.GetCostGold(pbConf);
                    info.SpendTime = pbConf.useTime;
                }
            }
            msg.Info = info;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }
    }

    /// <summary>
    /// Awake runs before Start. When an XDataCastleSoldier is attached, its enabled flag and all
    /// seven references replace the serialized ones.
    /// </summary>
    void Awake()
    {
         XDataCastleSoldier XData = GetComponent<XDataCastleSoldier>();

        if(XData != null)
        {
            enabled = XData.enabled;
            SoldierId = XData.SoldierId;
            NameLabel = XData.NameLabel;
            LevelLabel = XData.LevelLabel;
            NumLabel = XData.NumLabel;
            Icon = XData.Icon;
            LvIcon = XData.LvIcon;
            NumIcon = XData.NumIcon;
        }
    }
}
