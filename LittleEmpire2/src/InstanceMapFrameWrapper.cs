/*
 * Shows the instance map page: player level, XP and stamina bars, the current chapter's map, the
 * chest board, the level buttons and the left-side indicators. Awake copies widget references from
 * an XData component if one is present, and Start records the full bar widths that InitBaseUIInfo
 * later scales. InitUI reads the mode from InstanceMapFrame.Instance and clamps the chapter index
 * into the unlocked range. It then rebuilds the chapter map, replacing the previous one, and
 * refreshes the indicators. The bar scaling relies on Start having run first, because until then
 * the stored full widths are zero.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using view;
using LittleEmpire2.GameLogic;

/// <summary>
/// 副本主页宝箱状态计算与界面更新
/// </summary>

public class InstanceMapFrameWrapper : MonoBehaviour
{
	public UILabel ChapterName;
	public UILabel LevelLabel;
    public UILabel EXLabel;
    public UISprite EXProgress;
    public UILabel StaminaLabel;
    public UISprite StaminaProgress;
    
	public GameObject NextChapter;
	public GameObject PreChapter;
	public GameObject Chests;
	
	public GameObject EliteBtnObj;
    public GameObject NormalBtnObj;

    public GameObject EliteChallengeObj;
    public UILabel EliteChallengeNum;
	
	// 左侧指示器
	public GameObject GoIndictorHero;
	public GameObject GoIndictorBackpack;
	public GameObject GoIndictorTask;
	
	/// 当前章节
	private GameObject charpterObj;

    /// <summary>
    /// Full sprite widths captured in Start. Each bar's width is set as a fraction of these values.
    /// </summary>
    private int EXProgressFullLength;
    private int StaminaProgressFullLength;

    void Start()
    {
        // These are read before any InitBaseUIInfo call shrinks the sprites. Reading them later
        // would take an already scaled width as the full length.
        EXProgressFullLength = EXProgress.width;
        StaminaProgressFullLength = StaminaProgress.width;
    }

	/// <summary>
	/// InitUI reloads Mode from InstanceMapFrame.Instance, so the mode that is finally shown
	/// follows that singleton's value.
	/// </summary>
	public void ExchangeMode(InstanceMode newM) {
		Mode = newM;
		// Only one switch button is visible at a time: the elite button in normal mode, the normal
		// button in elite mode.
		EliteBtnObj.SetActive(Mode != InstanceMode.Elite);
        NormalBtnObj.SetActive(Mode == InstanceMode.Elite);
		InitUI();
	}

    private InstanceMode Mode;

    /// <summary>
    /// 副本地图显示
    /// </summary>
	public void InitUI()
	{
        Mode = LittleEmpire2.GameLogic.UI.InstanceMapFrame.Instance.Mode;
        EliteBtnObj.SetActive(Mode != InstanceMode.Elite);
        NormalBtnObj.SetActive(Mode == InstanceMode.Elite);
		InitBaseUIInfo();
		
		int activeIdx = 0;

        LittleEmpire2.GameLogic.ConfigureMgr ConfMgr = LittleEmpire2.App.Game.ConfigureMgr;
        LittleEmpire2.GameLogic.Conf.InstanceConfigManager InstanceConfMgr = ConfMgr.InstanceConfMgr;
        LittleEmpire2.GameLogic.DataSystem.DataSysAdventure sysAdventure =
            LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as LittleEmpire2.GameLogic.DataSystem.DataSysAdventure;

		int firstLockedIdx;

		if (Mode == InstanceMode.Normal)
		{
			activeIdx = LittleEmpire2.GameLogic.UI.InstanceMapFrame.Instance.normalIndex;
			firstLockedIdx = sysAdventure.GetFirstLockedInstanceIndex();

			// The index is clamped to 0..firstLockedIdx-1. For example, normalIndex 7 with first
			// locked index 5 gives 4.
			activeIdx = Mathf.Max(0, activeIdx);
			activeIdx = Mathf.Min(firstLockedIdx - 1, activeIdx);

            // 副本次数
            EliteChallengeObj.SetActive(false);

		}
        else if (Mode == InstanceMode.Elite)
        {
            activeIdx = LittleEmpire2.GameLogic.UI.InstanceMapFrame.Instance.eliteIndex;
			int firstIdx = InstanceConfMgr.GetFirstEliteInstanceIndex();
			// The +1 lets the first locked elite chapter itself be shown. For example, first
			// locked elite 6 gives a cap of 6, whereas normal mode caps at the first locked index
			// minus one.
			firstLockedIdx = sysAdventure.GetFirstLockedEliteInstanceIndex() + 1;

			// The lower bound is the first elite chapter in config. For example, firstIdx 2 with
			// eliteIndex 0 gives 2.
			activeIdx = Mathf.Max(firstIdx, activeIdx);
			activeIdx = Mathf.Min(firstLockedIdx - 1, activeIdx);
            
			// 副本次数
			UpdateEliteChallengeNum();
        }

		InitChapterLevels(activeIdx);
		
		RefreshIndictor();
	}

    /// <summary>
    /// Shows the remaining elite attempts as left/total, where total is the global daily count plus
    /// the VIP bonus. For example, base 3, VIP extra 2 and 1 used gives "4/5". Outside elite mode
    /// it changes nothing.
    /// </summary>
    public void UpdateEliteChallengeNum()
    {
        if (Mode == InstanceMode.Elite)
        {
            EliteChallengeObj.SetActive(true);
            var sysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            int vipLv = sysUser.ViewUser.vip.vipLevel;  // 玩家当前VIP等级
            // The VIP table is indexed directly by the player's VIP level.
            int vipExtra = LittleEmpire2.App.Game.ConfigureMgr.Cfg.vipConf[vipLv].eliteRaidExtra;
            int dailyElitInstanceCount = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.dailyElitInstanceCount;
            int eliteRaidCount = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceDayCount + vipExtra;
            EliteChallengeNum.text = (eliteRaidCount - dailyElitInstanceCount).ToString() + "/" + eliteRaidCount;
        }
    }

    /// <summary>
    /// 创建章节地图
    /// </summary>
    /// <param name="idx"></param>
    private void InitChapterLevels(int idx)
    {
		// Destroys the previous chapter map so only the newest one remains.
		if (charpterObj != null)
		{
			Destroy(charpterObj);
		}
		
		LittleEmpire2.GameLogic.Conf.InstanceConfigManager InstanceConfMgr = LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr;

        LittleEmpire2.GameLogic.Conf.InstanceConfig instanceConf;
        instanceConf = InstanceConfMgr.GetInstanceConfigByIndex(idx);

        // On a missing config or map config, the old map is already destroyed, so the page is left
        // with no map and an unchanged chapter name.
        if (instanceConf == null)
		{
			return;
		}

        string mapConfig = null;
        if (Mode == InstanceMode.Normal)
        {
            
            mapConfig = instanceConf.MapConfig;
        }
        else if (Mode == InstanceMode.Elite)
        {
            
            mapConfig = instanceConf.EliteMapConfig;
        }

        if (mapConfig == null)
        {
            return;
        }

        charpterObj = InstanceMapBuilder.BuildInstanceMapObj(mapConfig, gameObject);
        // The object is named after the chapter index, for example "group3" for index 3.
        charpterObj.name = "group" + idx;
        
        // 显示宝箱信息
        AdventureChestInfoBoard chestboard = Chests.EnsureComponent<AdventureChestInfoBoard>();
        // The chest board is bound to the chapter ID together with the elite flag.
        chestboard.SetInstanceID(instanceConf.ID, Mode == InstanceMode.Elite);

        List<LittleEmpire2.GameLogic.Conf.InstanceLevelConfig> cs = new List<LittleEmpire2.GameLogic.Conf.InstanceLevelConfig>();

        if (Mode == InstanceMode.Elite)
        {
            ChapterName.text = LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr.GetEliteInstanceName(instanceConf.ID);
            cs.AddRange(instanceConf.EliteLevelConfigDict.Values);
        }
        else
        {
            //组装chapter1-2的展示字符串
            var mapIdStr = (idx + 1).ToString();
            // In other languages the number stays a digit, for example idx 2 gives "3".
            if (LittleEmpire2.MultilanguageMgr.CurrentLanguageIndex == 0 || LittleEmpire2.MultilanguageMgr.CurrentLanguageIndex == 1) // gb2312-tw
            {
                mapIdStr = LittleEmpire2.GameLogic.UI.Utils.UIUtils.ConvertInt2Chinese(idx + 1);
            }
            // The formatted chapter number is followed by "-" and then the chapter name.
            string str = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_972"), mapIdStr) + "-";
            ChapterName.text = str + LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceName(instanceConf.ID);
            cs.AddRange(instanceConf.LevelConfigDict.Values);
        }

        // Configs are matched to buttons by position: the i-th value of the dictionary goes to
        // child "LevelButton(i+1)". Configs without a matching child are skipped.
        for (int i = 0; i < cs.Count; i++)
        {
            LittleEmpire2.GameLogic.Conf.InstanceLevelConfig levelConf = cs[i];
            Transform node = charpterObj.transform.FindChild("LevelButton" + (i + 1));
            if (node != null)
            {
                AdventureLevelButton aButton = node.GetComponent<AdventureLevelButton>();
                aButton.SetData(levelConf.LevelID);
            }
        }
    }

    /// <summary>
    /// 更新下一章开关状态
    /// </summary>
    private void UpdateNextChapterState()
    {
    }

    /// <summary>
    /// The stored level is zero-based, so level 0 is displayed as 1.
    /// </summary>
    void InitBaseUIInfo()
    {
        DataSysUser DataSys = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;

        // 玩家等级
        LevelLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1577") + (DataSys.ViewUser.level + 1);

        // 经验值
        int exValue = DataSys.ViewUser.xp;

        int fullExValue;
        if (DataSys.ViewUser.level == 0)
        { // 等于零级的话 经验都是自己的
            fullExValue = LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(DataSys.ViewUser.level).xp;
        }
        else
        { // 1 - n 级的话 经验都是  下一级的经验 减掉自己等级的经验
            // For example, if the level 2 config has xp 300 and the level 1 config has xp 120, the
            // bar's full value is 180.
            fullExValue = LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(DataSys.ViewUser.level).xp -
                LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(DataSys.ViewUser.level - 1).xp;
        }
		
        EXLabel.text = exValue.ToString() + "/" + fullExValue;
        // Multiplying before dividing keeps integer precision. For example, 90 of 180 on a width
        // of 200 gives 100. A full value of 0 shows the whole bar.
        EXProgress.width = fullExValue == 0 ? EXProgressFullLength : EXProgressFullLength * exValue / fullExValue;
        // The bar is hidden at zero XP unless the full value is 0.
        EXProgress.gameObject.SetActive(exValue > 0 || fullExValue == 0);

        // 体力值
        int staminaValue = DataSys.ViewUser.stamina;
        // The stamina cap comes from the current level's config.
        int fullStaminaValue = LittleEmpire2.App.Game.ConfigureMgr.GetUserLevelConf(DataSys.ViewUser.level).stamina;

        StaminaLabel.text = staminaValue.ToString() + "/" + fullStaminaValue;

		// 体力可以是 320/300，超过最大体力显示的时候，体力条最大不超过体力UI总长度
        StaminaProgress.width = fullStaminaValue == 0 ? StaminaProgressFullLength : Mathf.Min(StaminaProgressFullLength * staminaValue / fullStaminaValue, StaminaProgressFullLength);
        // As with XP, the bar is hidden at zero stamina unless the cap is 0.
        StaminaProgress.gameObject.SetActive(staminaValue > 0 || fullStaminaValue == 0);
    }

    /// <summary>
    /// Each indicator is shown or hidden from its GameLogicUtil check.
    /// </summary>
    void RefreshIndictor()
    {
    	// 任务指示器
    	GoIndictorTask.SetActive(GameLogicUtil.HaveTaskIndictor());

    	// 背包指示器
    	GoIndictorBackpack.SetActive(GameLogicUtil.HaveBackPackIndictor());

    	// 英雄指示器
    	GoIndictorHero.SetActive(GameLogicUtil.HaveHeroIndicatorOn());
    }

    /// <summary>
    /// Awake runs before Start, so Start reads the bar widths from these copied references. Without
    /// the XData component, the existing references and enabled state are kept.
    /// </summary>
    void Awake()
    {
        XDataInstanceMapFrameWrapper data = GetComponent<XDataInstanceMapFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            ChapterName = data.ChapterName;
            LevelLabel = data.LevelLabel;
            EXLabel = data.EXLabel;
            EXProgress = data.EXProgress;
            StaminaLabel = data.StaminaLabel;
            StaminaProgress = data.StaminaProgress;
            NextChapter = data.NextChapter;
            PreChapter = data.PreChapter;
            Chests = data.Chests;
            EliteBtnObj = data.EliteBtnObj;
            NormalBtnObj = data.NormalBtnObj;
            EliteChallengeObj = data.EliteChallengeObj;
            EliteChallengeNum = data.EliteChallengeNum;
            GoIndictorHero = data.GoIndictorHero;
            GoIndictorBackpack = data.GoIndictorBackpack;
            GoIndictorTask = data.GoIndictorTask;
        }
    }
}
