/*
 * Shows one activity shop entry: the first reward's icon, count and description, its cost, and how
 * many purchases remain. InitActivityShopItem reads a rule config and the user's activity record.
 * It stores the remaining count in LeftTimes, which OnBuy checks before it tests the user's mojo
 * against the cost and opens a confirmation dialog. SureToBuy is that dialog's callback and sends
 * the purchase request only on confirm. Awake must run first so the widget references are copied
 * from the sibling XDataActivityShopItem.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2;
using config;
using userconfigs;
using view;

public class ActivityShopItem : MonoBehaviour
{
    public GameObject ClickIcon;
    public UILabel Desc;
    public ShopItemInfo Info;
    public UILabel LeftBuyTimes;
    public UILabel GlobeLeftBuyTimes;
    public GameObject GlobeLeftBuyTimesObj;
    public UILabel labelItemCost;
    public GameObject nameLabel;
    public GameObject textureUI;
    public UISprite BackIcon;
    public UISprite FrmIcon;
    public UILabel LabelItemCount;

    /// <summary>
    /// Kept from InitActivityShopItem so that OnBuy and SureToBuy can read the cost (value4) and
    /// the ids used in the request.
    /// </summary>
    private PBActivityRuleConf RConf;
    private PBViewUserActivity Activity;
    /// <summary>
    /// Purchases still allowed for this entry. It is set by InitActivityShopItem and is only read
    /// here, by OnBuy.
    /// </summary>
    private int LeftTimes;

    private void OnIconClick(GameObject go)
    {

    }

    //初始化
    public void InitActivityShopItem(PBActivityRuleConf RConf, PBViewUserActivity Activity, int Type)
    {
        this.RConf = RConf;
        this.Activity = Activity;

        // Every later step uses rewards[0] only, so the config needs at least one reward or this
        // throws.
        int paramGid = RConf.packageMessage.rewards[0].type;
        // The global remaining counter stays hidden unless a type 1020 branch below turns it on.
        GlobeLeftBuyTimesObj.SetActive(false);//全局

        // int.Parse throws on a non-numeric value4. Parsing and printing it again normalises the
        // text, so "050" is shown as "50".
        labelItemCost.text = int.Parse(RConf.value4).ToString();//花费金币数量
        LeftTimes = 0;
        LeftBuyTimes.text = "0";

        if (Activity != null && Activity.data != null && Activity.data.entry != null && Activity.data.entry.Count > 0 && Activity.data.entry[0] != null)
        {
            for (int i = 0; i < Activity.data.entry.Count; i ++)
            {
                // If no entry key matches, LeftTimes stays 0 like the label, so OnBuy agrees
                // with what is shown.
                if (Activity.data.entry[i].key == RConf.id.ToString())
                {
                    // valueIntArray[0] is this user's remaining count. For type 1020, index 1
                    // below holds the global remaining count.
                    LeftTimes = Activity.data.entry[i].valueIntArray[0];
                    LeftBuyTimes.text = LeftTimes.ToString();
                    if (Type == 1020)
                    {
                        GlobeLeftBuyTimesObj.SetActive(true);
                        GlobeLeftBuyTimes.text = Activity.data.entry[i].valueIntArray[1].ToString();
                    }
                }
            }
        }
        // This fallback runs only when the loop above had no entries, so LeftTimes is still 0
        // here. Types 1019 and 1020 take the limit from value1. Any other type keeps 0, which
        // shows "0" and makes OnBuy refuse.
        if(Activity == null || Activity.data == null || Activity.data.entry.Count == 0)
        {
            if(Type == 1019)
            {
                LeftTimes = int.Parse(RConf.value1);
            }
            else if (Type == 1020)
            {
                LeftTimes = int.Parse(RConf.value1);
                GlobeLeftBuyTimesObj.SetActive(true);
                // value2 is shown as it stands, without parsing.
                GlobeLeftBuyTimes.text = RConf.value2;
            }
            LeftBuyTimes.text = LeftTimes.ToString();
        }

        LabelItemCount.text = RConf.packageMessage.rewards[0].count.ToString();
        
        // The component is fetched or added, so a row initialised again reuses the same
        // LotteryItem instead of stacking another one.
        LotteryItem lot = ClickIcon.GetComponent<LotteryItem>();
        if (null == lot)
            lot = ClickIcon.AddComponent<LotteryItem>();

        //初始化图标
        lot.RefreshItemByGid(RConf.packageMessage.rewards[0].type, RConf.packageMessage.rewards[0].level, RConf.packageMessage.rewards[0].count);
        // The level is hidden and the count is shown on the icon.
        lot.SetLvVisible(false);
        lot.SetNumberVisible(true);
        // Same get-or-add pattern for the frame, which takes the reward's type and level.
        ItemFrame iF = ClickIcon.GetComponent<ItemFrame>();
        if (null == iF)
            iF = ClickIcon.AddComponent<ItemFrame>();

        iF.SetItem(RConf.packageMessage.rewards[0].type, RConf.packageMessage.rewards[0].level);
        ClickIcon.SetActive(true);

        //进行展示
        Desc.text = GetDesc(paramGid);
    }

    /// <summary>
    /// 获得产品名称
    /// </summary>
    /// <param name="Gid">产品Gid</param>
    string GetDesc(int Gid)
    {
        // The first category test that matches decides the text. If no test matches, or the
        // matching config is null where it is checked, the result stays empty.
        string name = string.Empty;
        if (DataSysUser.IsWarrior(Gid))
        {
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(Gid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.descId);
            }
        }
        else if (DataSysUser.IsItem(Gid))
        {
            PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(Gid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.descId);
            }
        }
        else if (DataSysUser.IsGemFrag(Gid))
        {
            PBGemFragmentConf conf = App.Game.ConfigureMgr.GetGemFragmentConf(Gid);
            PBGemConf gemconf = App.Game.ConfigureMgr.GetGemConf(conf.gemGid);
            if (gemconf != null)
            {
                PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(gemconf.ability);
                // The format fills "text_1125" with the fragment's needCount and the gem's
                // localised name.
                name = string.Format(MultilanguageMgr.GetMutiText("text_1125"), conf.needCount, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetGemConf(conf.gemGid).nameId));

            }
        }
        else if (DataSysUser.IsEquip(Gid))
        {
            PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(Gid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.information);
            }
        }
        else if (DataSysUser.IsSoul(Gid))
        {
            PBSoulFragmentConf conf = App.Game.ConfigureMgr.GetSoulConf(Gid);
            if (conf != null)
            {
                // The format fills "text_1124" with recruitCost and the recruit hero's localised
                // name.
                name = string.Format(MultilanguageMgr.GetMutiText("text_1124"), conf.recruitCost, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(conf.recruitHeroId).nameId));
            }
        }
        else if (DataSysUser.IsArtifact(Gid))
        {
            PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf(Gid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.info);
            }
        }
        else if (DataSysUser.IsScorll(Gid))
        {
            PBScrollConf conf = App.Game.ConfigureMgr.GetScrollConf(Gid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.info);
            }
        }
        else if (DataSysUser.IsArtifactFragment(Gid))
        {
            PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(Gid);
            // An artifact fragment is described by the item it synthesises into, which is either a
            // scroll or an artifact, each with its own config table.
            if (DataSysUser.IsScorll(fragmentConf.synthesisArtifactGid))
            {
                PBScrollConf scrollconf = App.Game.ConfigureMgr.GetScrollConf(fragmentConf.synthesisArtifactGid);
                name = MultilanguageMgr.GetMutiText(scrollconf.info);

            }
            else
            {
                PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(fragmentConf.synthesisArtifactGid);
                name = MultilanguageMgr.GetMutiText(artifactConf.info);
            }

        }
        else if (((GlobalType)Gid).IsEquipFragment())
        {
            PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(Gid);
            PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(conf.equipGid);
            if (conf != null)
            {
                name = MultilanguageMgr.GetMutiText(conf.info);
            }
        }

        return name;
    }

    public void OnBuy()
    {
        // The checks run in order: remaining purchases, then mojo against value4, then the
        // confirmation dialog. Each failing check stops there with its own message.
        if (LeftTimes <= 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_577"), 0f);
            return;
        }
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

        int sellMojo = int.Parse(RConf.value4);
        // For example, with mojo 80 and value4 "100", the insufficient-mojo handler runs and no
        // dialog appears.
        if (user.ViewUser.mojo < sellMojo)
        {
            ShopFrame.Instance.DealInsufficientMojo();
            return;
        }

        string title = MultilanguageMgr.GetMutiText("text_1301");
        string cancelhelp = MultilanguageMgr.GetMutiText("text_173");//"取消"

        //用字符串或者国际化文本填充title,callback1,help1,help2，纯文本提示框传入0个回调，按钮只传1个
        UICommon.ShowCommonDlg(title, true, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, cancelhelp, SureToBuy, null, null, false);
    }

    /// <summary>
    /// 弹出提示后向服务器发送购买请求
    /// </summary>
    /// <param name="confirm"></param>
    void SureToBuy(bool confirm)
    {
        if (confirm)
        {
            // The request names the activity and the rule. LeftTimes is not changed here.
            HttpShopSender.OnSaleBuyRequest(RConf.activityId, RConf.id);
        }
    }

    void Awake() 
	{
		// When the sibling data component is present, the row adopts its enabled state and copies
		// the widget references listed below.
		XDataActivityShopItem baseType = GetComponent<XDataActivityShopItem>();
        if(baseType != null)
        {
			this.enabled = baseType.enabled;			
			ClickIcon = baseType.ClickIcon;			
			Desc = baseType.Desc;			
			LeftBuyTimes = baseType.LeftBuyTimes;			
			GlobeLeftBuyTimesObj = baseType.GlobeLeftBuyTimesObj;			
			GlobeLeftBuyTimes = baseType.GlobeLeftBuyTimes;			
			labelItemCost = baseType.labelItemCost;			
			nameLabel = baseType.nameLabel;			
			textureUI = baseType.textureUI;			
			BackIcon = baseType.BackIcon;			
			FrmIcon = baseType.FrmIcon;			
			LabelItemCount = baseType.LabelItemCount;			
		}
	}
}
