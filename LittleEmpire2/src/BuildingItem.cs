/*
 * Fills in one entry of a building-construction list from a BuildingCreateInfo and reacts when
 * that entry is clicked. InitBuildItemInfo must run before any click, because OnClick reads the
 * Info it stores. The entry takes one of three looks: level-locked, with a grey icon and only a
 * lock text; count- or reward-locked, with the cost, time and count shown, though a count lock
 * switches to a lock text; or open. OnClick repeats the level and count lock checks as toasts.
 * When neither lock applies, it sends a CreateBuildingMsg carrying Info through the GUI message
 * manager. Awake copies widget references from a sibling XDataBuildingItem when one exists.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using config;

public class BuildingItem : MonoBehaviour
{
    /// <summary>
    /// Shared by every BuildingItem and captured once, from the icon's current atlas, so that later
    /// items can switch between the normal and grey look without reloading anything.
    /// </summary>
    static UIAtlas atlas;
    /// <summary>
    /// Loaded from the Resources prefab BuildingAtlasGray; while it is still null, each
    /// InitBuildItemInfo call whose icon has an atlas tries again.
    /// </summary>
    static UIAtlas grayAtlas;
    public GameObject BuildingRoot;
    public GameObject Count;
    public GameObject CountLabel;
    public GameObject DescLabel;
    public GameObject GoldIcon;
    public GameObject GoldLabel;
    /// <summary>
    /// Data from the last InitBuildItemInfo call; OnClick reads its lock flags and sends it in the
    /// build message.
    /// </summary>
    BuildingCreateInfo Info;
    public GameObject LockLabel;
    public GameObject TimeAttr;
    public GameObject TimeLabel;
    GameObject go;
    bool lmtexLoaded = false;
    Object lmtexObj;
    bool meshLoaded = false;
    Object meshObj;
    public GameObject nameLabel;
    bool texLoaded = false;
    Object textureObj;
    public GameObject textureUI;
    public UIAtlas CommonAtlas;
    public UIAtlas ItemAtlas;

    /// <summary>
    /// 初始化建造界面每个Item的状态，根据解锁状态、资源数量初始化图标亮度、各种Label
    /// </summary>
    public void InitBuildItemInfo(BuildingCreateInfo In)
    {
        // For these five building types the GameObject is renamed to NewGuideBuilding; every other
        // type keeps its current name.
        if (In.Type == 10000017|| In.Type == 10000019 || In.Type == 10000015 || In.Type == 10000018 || In.Type == 10000010)
        {
            this.name = "NewGuideBuilding";
        }
        Info = In;
        UILabel lab = nameLabel.GetComponent<UILabel>();
        lab.text = Info.Name;
        lab = DescLabel.GetComponent<UILabel>();
        lab.text = Info.Desc;
        UISprite image = textureUI.GetComponent<UISprite>();
        // The icon's atlas is taken as the normal one before any grey swap below, so it is
        // captured only on the first call, and only when the sprite already has an atlas.
        if (grayAtlas == null && image != null && image.atlas != null)
        {
            atlas = image.atlas;
            grayAtlas = Resources.Load<GameObject>("BuildingAtlasGray").GetComponent<UIAtlas>();
        }
        // A level lock takes priority over the count and reward locks: only the grey icon and the
        // lock text stay visible.
        if (In.IsUserLevelLock)
        {
            image.atlas = grayAtlas;
            image.spriteName = Info.IconId;
            LockLabel.SetActive(true);
            string lockText = MultilanguageMgr.GetMutiText("text_192");
            // The {0} placeholder receives NeedUserLevel + 1, so a stored level of 4 is shown as
            // 5.
            lockText = lockText.Replace("{0}", (Info.NeedUserLevel + 1).ToString());
            LockLabel.GetComponent<UILabel>().text = lockText;
            CountLabel.SetActive(false);
            GoldLabel.SetActive(false);
            TimeLabel.SetActive(false);
            GoldIcon.SetActive(false);
            TimeAttr.SetActive(false);
            Count.SetActive(false);
        }
        else
        {
            // Count and reward locks still fill in the cost, time and count. Only a count lock
            // turns the icon grey; a reward lock keeps the normal atlas.
            if (In.IsCountLock || In.IsRewardLock)
            {
                if (In.IsCountLock)
                {
                    image.atlas = grayAtlas;
                }
                else if (In.IsRewardLock)
                {
                    image.atlas = atlas;
                }
                image.spriteName = Info.IconId;
                LockLabel.SetActive(false);

                UISprite sp = GoldIcon.GetComponent<UISprite>();
                // The cost widgets are written only for a non-null reward with a non-zero count;
                // otherwise GoldLabel and GoldIcon keep what they showed before.
                if (Info.Reward!=null && Info.Reward.count != 0)
                {
                    lab = GoldLabel.GetComponent<UILabel>();
                    lab.text = Info.Reward.count.ToString();
                    if (In.IsRewardLock) {
                        // A reward lock colours the cost text orange-red (1, 0.25, 0); otherwise
                        // the text is white.
                        lab.color = new Color(1, 0.2509804f, 0);
                    }
                    else {
                        lab.color = Color.white;
                    }
                    // Two reward types use fixed sprite names. Any other type is looked up in the
                    // item config, cast to int, to get its icon. All three cases draw from
                    // CommonAtlas.
                    if (Info.Reward.type == 98000001)
                    {
                        sp.spriteName = "icon_gold";
                        sp.atlas = CommonAtlas;
                    }
                    else if (Info.Reward.type == 98000002)
                    {
                        sp.spriteName = "ui_common_icon_mojo";
                        sp.atlas = CommonAtlas;
                    }
                    else
                    {
                        PBItemConf cfg = App.Game.ConfigureMgr.GetItemConf((int)Info.Reward.type);
                        sp.spriteName = cfg.icon;
                        sp.atlas = CommonAtlas;
                    }
                }
                lab = TimeLabel.GetComponent<UILabel>();
                // The time is formatted by SysUtil.SecToStr, and a NeedTime of zero is then
                // overwritten with the literal none.
                lab.text = SysUtil.SecToStr(Info.NeedTime);
                if (Info.NeedTime == 0)
                {
                    lab.text = "none";
                }

                #region 限建
                // Info是建筑数据
                lab = CountLabel.GetComponent<UILabel>();
                // Shows the built count against the limit; for example, Count 2 and MaxCount 3
                // give 2/3.
                lab.text = Info.Count + "/" + Info.MaxCount;
                if (In.IsCountLock)
                {
                    lab.color = new Color(1f, 0.2509804f, 0f);
                    // A NextLvMoreCount of -1 selects text_523, which takes no number. Any other
                    // value selects text_1123 with NextLvMoreCount + 1, so 2 is shown as 3. Both
                    // branches then hide the count, cost and time widgets, so the colour set just
                    // above is not seen.
                    if (Info.NextLvMoreCount == -1)
                    {
                        LockLabel.SetActive(true);
                        var lockText = MultilanguageMgr.GetMutiText("text_523");
                        LockLabel.GetComponent<UILabel>().text = lockText;

                        CountLabel.SetActive(false);
                        GoldLabel.SetActive(false);
                        TimeLabel.SetActive(false);
                        GoldIcon.SetActive(false);
                        TimeAttr.SetActive(false);
                        Count.SetActive(false);
                    }
                    else
                    {
                        LockLabel.SetActive(true);
                        var lockText = MultilanguageMgr.GetMutiText("text_1123");
                        lockText = lockText.Replace("{0}", (Info.NextLvMoreCount+1).ToString());
                        LockLabel.GetComponent<UILabel>().text = lockText;

                        CountLabel.SetActive(false);
                        GoldLabel.SetActive(false);
                        TimeLabel.SetActive(false);
                        GoldIcon.SetActive(false);
                        TimeAttr.SetActive(false);
                        Count.SetActive(false);
                    }
                }
                else
                {
                    lab.color = Color.white;
                }
                #endregion
            }
            else
            {
                // In the open state the icon uses the normal atlas and no lock text is shown.
                // Unlike the locked branch, a reward with a zero count still has its count
                // written.
                image.atlas = atlas;
                image.spriteName = Info.IconId;
                LockLabel.SetActive(false);

                UISprite sp = GoldIcon.GetComponent<UISprite>();
                if (Info.Reward!=null)
                {
                    lab = GoldLabel.GetComponent<UILabel>();
                    lab.text = Info.Reward.count.ToString();
                    if (Info.Reward.type == 98000001)
                    {
                        sp.spriteName = "icon_gold";
                        sp.atlas = CommonAtlas;
                    }
                    else if (Info.Reward.type == 98000002)
                    {
                        sp.spriteName = "ui_common_icon_mojo";
                        sp.atlas = CommonAtlas;
                    }
                    else
                    {
                        PBItemConf cfg = App.Game.ConfigureMgr.GetItemConf((int)Info.Reward.type);
                        sp.spriteName = cfg.icon;
                        sp.atlas = CommonAtlas;
                    }
                }
                lab = TimeLabel.GetComponent<UILabel>();
                lab.text = SysUtil.SecToStr(Info.NeedTime);
                if (Info.NeedTime == 0)
                {
                    lab.text = "none";
                }

                #region 限建
                lab = CountLabel.GetComponent<UILabel>();
                lab.text = Info.Count + "/" + Info.MaxCount;
                #endregion
            }
        }
    }

    #region 点击事件
    void OnClick()
    {
        // The level lock is checked first, as in InitBuildItemInfo. A reward lock alone does not
        // block the click, so such an entry still sends the build message.
        if (Info.IsUserLevelLock)
        {
             string noLvLimit = MultilanguageMgr.GetMutiText("text_192");
             noLvLimit = noLvLimit.Replace("{0}", (Info.NeedUserLevel + 1).ToString());
            UICommon.ShowToast(noLvLimit, 0f);
        }
        else if (Info.IsCountLock)
        {
            if (Info.NextLvMoreCount == -1)
            {
                 string noLvLimit = MultilanguageMgr.GetMutiText("text_523");
                 UICommon.ShowToast(noLvLimit, 0f);
            }
            else
            {
                string noLvLimit = MultilanguageMgr.GetMutiText("text_1123");
                noLvLimit = noLvLimit.Replace("{0}", (Info.NextLvMoreCount + 1).ToString());
                UICommon.ShowToast(noLvLimit, 0f);
            }
        }
        else
        {
            // The message carries the same Info object that InitBuildItemInfo stored.
            CreateBuildingMsg msg = new CreateBuildingMsg("CreateBuildingMsg");
            msg.Info = Info;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }
    }
    #endregion

	/// <summary>
	/// If an XDataBuildingItem sits on the same GameObject, its enabled state and widget references
	/// replace this component's own. The static atlases and Info are left untouched.
	/// </summary>
	void Awake()
	{
		XDataBuildingItem xDataBuildingItem = GetComponent<XDataBuildingItem>();
		if (xDataBuildingItem != null)
		{
			enabled = xDataBuildingItem.enabled;
			BuildingRoot = xDataBuildingItem.BuildingRoot;
			Count = xDataBuildingItem.Count;
			CountLabel = xDataBuildingItem.CountLabel;
			DescLabel = xDataBuildingItem.DescLabel;
			GoldIcon = xDataBuildingItem.GoldIcon;
			GoldLabel = xDataBuildingItem.GoldLabel;
			LockLabel = xDataBuildingItem.LockLabel;
			TimeAttr = xDataBuildingItem.TimeAttr;
			TimeLabel = xDataBuildingItem.TimeLabel;
			nameLabel = xDataBuildingItem.nameLabel;
			textureUI = xDataBuildingItem.textureUI;
			CommonAtlas = xDataBuildingItem.CommonAtlas;
			ItemAtlas = xDataBuildingItem.ItemAtlas;
		}
	}
}
