/*
 * Drives the equipment upgrade panel and applies an upgrade locally. SetEquip stores a PBViewEquip
 * and, when it is not null, RefreshTotal draws the icon and name, each attribute at its current
 * and next level, and the gold cost of the next level, tinted when the player cannot afford it.
 * UpgradeEquip ignores taps for 0.2 seconds after each one and checks gold and the player-level
 * cap. It then raises the stored equipment's level and deducts gold in place, updates the main UI
 * gold, the batch state on EquipUpgradeFrame and frame 228, and plays a sound.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;

using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.Base.Sound;
using config;



/// <summary>
/// 装备升级控制器
/// </summary>
public class EquipUpgradeController : MonoBehaviour
{
    #region 基本变量
    // Controller的公用属性
    public UISprite Icon;
    public UISprite IconBackGound;
    public UISprite IconBackGoundTex;
    public UISprite IconDecoration;
    public UILabel EquipName;
    public UILabel MaxLevel;
    public GameObject Star;
    public GameObject StarParent;
    /// <summary>
    /// Atts, AttNames, AttBefore and AttAfter are parallel by index. The attribute loop is bounded
    /// by AttNames.Length, so the other three arrays need at least that many entries.
    /// </summary>
    public GameObject[] Atts;
    public UILabel BeforeLevel;//升级前的等级
    public UILabel AfterLevel;//升级后的等级
    public UILabel Gold;//消耗的金币数量
    public UILabel[] AttNames;
    public UILabel[] AttBefore;
    public UILabel[] AttAfter;//属性升级前后的变化情况
    #endregion

    #region UI上的转换
    void Awake()
    {
        XDataEquipUpgradeController data = GetComponent<XDataEquipUpgradeController>();
        if (data != null)
        {
            base.enabled = data.enabled;
            Icon = data.Icon;
            IconBackGound = data.IconBackGound;
            IconBackGoundTex = data.IconBackGoundTex;
            IconDecoration = data.IconDecoration;
            EquipName = data.EquipName;
            MaxLevel = data.MaxLevel;
            Star = data.Star;
            StarParent = data.StarParent;
            Atts = data.Atts;
            BeforeLevel = data.BeforeLevel;
            AfterLevel = data.AfterLevel;
            Gold = data.Gold;
            AttNames = data.AttNames;
            AttBefore = data.AttBefore;
            AttAfter = data.AttAfter;
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }

    #endregion

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="icon">icon</param>
    /// <param name="name">名称</param>
    /// <param name="quality">品质</param>
    /// <param name="distinctionLevel">级别</param>
    private void RefreshIcon(string icon, string name, int quality, int distinctionLevel)
    {
        if (null != Icon)
        {
            Icon.spriteName = icon;
        }
        if (null != IconBackGound)
        {
            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(quality);
        }
        if (null != IconBackGoundTex)
        {
            IconBackGoundTex.spriteName = UIUtils.GetBackgroundNameByQuality(quality);
        }

        if (null != IconDecoration)
        {
            IconDecoration.spriteName = UIUtils.GetFrameDecorationForEquip(quality, distinctionLevel);//装备边框修饰
        }
        if (null != EquipName)
        {
            // A positive distinctionLevel is appended, so name "Sword" with 2 shows "Sword+2".
            // RefreshTotal passes 0, so it shows the plain name.
            EquipName.text = name + ((distinctionLevel > 0) ? "+" + distinctionLevel : string.Empty);
            EquipName.color = UIUtils.GetQualityColor(quality);
        }
    }

    #region 属性和数据绑定

    /// <summary>
    /// Shared reference: UpgradeEquip changes its level in place, so any other holder of the same
    /// object sees the new level.
    /// </summary>
    PBViewEquip viewEquip;

    public PBViewEquip ViewEquip { get { return viewEquip; } }

    /// <summary>
    /// 设置装备信息
    /// </summary>
    /// <param name="equip"></param>
    public void SetEquip(PBViewEquip equip)
    {
        this.viewEquip = equip;
        if (equip != null)
        {
            this.RefreshTotal(viewEquip);
        }
    }

    /// <summary>
    /// The config comes from the argument, while the attribute and gold rows read the stored
    /// viewEquip. SetEquip passes that same object.
    /// </summary>
    public void RefreshTotal(PBViewEquip pbViewEquip)
    {
        //Refreash数据初始化
        PBEquipConf equipConfig = App.Game.ConfigureMgr.GetEquipConf(pbViewEquip.gid);
        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;

        RefreshIcon(equipConfig.icon, MultilanguageMgr.GetMutiText(equipConfig.nameId), equipConfig.quality, 0);
        //刷新属性模块
        RefreshEquipAtt(viewEquip.gid, viewEquip.level);
        //刷新消耗金币模块
        RefreshGold(dataSysUser.ViewUser.gold, equipConfig.type, equipConfig.quality, viewEquip.level);
    }
    #endregion
    
    /// <summary>
    /// 刷新升级目标消耗的金币数量
    /// </summary>
    private void RefreshGold(int totalGold, int type, int quality, int level)
    {
        //金币不够则显示红色颜色
        PBEquipEnhanceConf equipEnhanceConf = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
        if (equipEnhanceConf != null)
        {
            // enhanceGold is indexed by the current stored level, giving the cost to reach the
            // next one. Having exactly enough gold shows white, and a shortfall is tinted RGB (1,
            // 64/255, 0).
            if (totalGold < equipEnhanceConf.enhanceGold[level])
            {
                Gold.color = new Color(1.0F, 64.0F / 255.0F, 0.0F, 1.0F);
            }
            else
            {
                Gold.color = Color.white;
            }
            Gold.text = equipEnhanceConf.enhanceGold[level].ToString();
        }
        else
        {
            Gold.text = string.Empty;
        }
    }

    /// <summary>
    /// 刷新装备属性
    /// </summary>
    /// <param name="gid"></param>
    /// <param name="level"></param>
    private void RefreshEquipAtt(int gid, int level)
    {
        PBEquipConf equipConf = App.Game.ConfigureMgr.GetEquipConf(gid);
        if (equipConf == null)
            return;

        // 玩家等级
        DataSysUser dataSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        // The equipment may not pass the player's level. A level-10 player with a level-10 piece
        // reaches the cap, so no next level or next values are shown.
        bool maxLv = dataSys.ViewUser.level <= viewEquip.level;

        // Stored levels start at 0 and are shown plus one, so stored 0 reads "Lv.1" and the next
        // level "Lv.2".
        BeforeLevel.text = "Lv." + (level + 1);
        if (maxLv)
        {
            MaxLevel.text = MultilanguageMgr.GetMutiText("text_209");
            AfterLevel.gameObject.SetActive(false);
        }
        else
        {
            MaxLevel.text = string.Empty;
            AfterLevel.text = "Lv." + (level + 2);
            AfterLevel.gameObject.SetActive(true);
        }

        int index = 0;
        // Rows follow attrList order, and attributes beyond AttNames.Length are not shown.
        foreach (PBEquipAttributeConf attributeConf in equipConf.attrList)
        {
            if (index == AttNames.Length)
                return;

            Atts[index].SetActive(true);

            // 属性信息
            PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf(attributeConf.attrType);
            // 属性基础值
            double before = attributeConf.initValue + level * attributeConf.attrGrowth;
            // 属性下一值
            double after = attributeConf.initValue + (level + 1) * attributeConf.attrGrowth;

            Atts[index].GetComponent<UISprite>().spriteName = attConf.icon;
            AttNames[index].text = MultilanguageMgr.GetMutiText(attConf.nameId);
            // Growth is linear: initValue 100, attrGrowth 5 and level 3 give 115 now and 120 next.
            // The int cast drops any fraction.
            AttBefore[index].text = "+" + attConf.GetAblityValueStr((int)before);
            if (maxLv)
            {
                AttAfter[index].text = string.Empty;
            }
            else
            {
                AttAfter[index].text = "+" + attConf.GetAblityValueStr((int)after);
            }

            index++;
        }
        // Rows this equipment leaves unused are blanked and hidden, so rows from a previous
        // equipment with more attributes do not linger.
        for (int i = index; i < AttNames.Length; i++)
        {
            AttNames[i].text = string.Empty;
            AttBefore[i].text = string.Empty;
            AttAfter[i].text = string.Empty;
            Atts[i].SetActive(false);
        }
    }
    /// <summary>
    /// 刷新星星的品质视图
    /// </summary>
    /// <param name="Quality"></param>
    private void RefreshStar(int Quality)
    {
        NGUITools.DestroyChildren(StarParent.transform);

        // Quality 1 to 3 gives 2 to 4 stars, and 4 or 5 give five. Stars sit 20 units apart,
        // centered on 0. Any other value leaves none, because the existing children are destroyed
        // first.
        switch (Quality)
        {
            case 1:
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                break;
            case 2:
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                break;
            case 3:
                AddStar(new Vector3(-30, 0, 0));
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                AddStar(new Vector3(30, 0, 0));
                break;
            case 4:
            case 5:
                AddStar(new Vector3(-40, 0, 0));
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                AddStar(new Vector3(40, 0, 0));
                break;
        }
    }

    private void AddStar(Vector3 pos)
    {
        GameObject star = Instantiate(Star) as GameObject;
        star.SetActive(true);
        // Scale is reset to one after reparenting, and the position is local to StarParent.
        star.transform.parent = StarParent.transform;
        star.transform.localScale = Vector3.one;
        star.transform.localPosition = pos;
    }

    /// <summary>
    /// 关闭忽略
    /// </summary>
    private void CloseIgnore()
    {
        ignoreMessage = false;
    }
    /// <summary>
    /// Set by UpgradeEquip and cleared by CloseIgnore 0.2 seconds later, so taps inside that window
    /// are dropped.
    /// </summary>
    bool ignoreMessage = false;
    /// <summary>
    /// UI升级按钮
    /// </summary>
    public void UpgradeEquip()
    {
        if (ignoreMessage)
            return;
        ignoreMessage = true;
        // Invoke finds CloseIgnore by its name string. Renaming that method without changing this
        // string leaves the flag set and blocks every later upgrade.
        Invoke("CloseIgnore", 0.2f);

        DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        PBEquipConf equipConfig = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
        // The cost table is indexed by the current level. Gold is checked before the level cap,
        // and having exactly the cost passes.
        PBEquipEnhanceConf equipEnhanceConf = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;

        //判断升级是否可以进行
        if (equipEnhanceConf.enhanceGold[viewEquip.level] > dataSysUser.ViewUser.gold)
        {
            ShopFrame.Instance.DealInsufficientGold();
            return;
        }
        else if (ViewEquip.level >= dataSysUser.ViewUser.level)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_966"));
            return;
        }

        //修改装备
        this.viewEquip.level++;
        EquipUpgradeFrame.viewEquip = viewEquip;
        // The level was raised before gold is charged, so the charge indexes level minus one:
        // going from 4 to 5 costs enhanceGold[4].
        dataSysUser.ViewUser.gold = dataSysUser.ViewUser.gold - equipEnhanceConf.enhanceGold[viewEquip.level - 1];

        if (App.Game.GUIFrameMgr.IsActive(294))
        {
            // The main UI gold is refreshed only while frame 294 is active.
            MainUIFrame.Instance.UpdateGold();
        }
        // Batch state is captured only for the first upgrade while BoolBatchMessage is false, so
        // BatchOriginalLv keeps the level from before that first upgrade.
        if (!EquipUpgradeFrame.Instance.BoolBatchMessage)
        {
            EquipUpgradeFrame.Instance.BoolBatchMessage = true;
            EquipUpgradeFrame.Instance.BatchOriginalLv = viewEquip.level - 1;
            EquipUpgradeFrame.Instance.BatchViewEquip = viewEquip;
        }

        EquipUpgradeFrame equipFrame = App.Game.GUIFrameMgr.GetFrame(228) as EquipUpgradeFrame;
        // OnUpgradeSuccess is called by name through CallWapperFunction, with the upgraded
        // equipment.
        equipFrame.CallWapperFunction("OnUpgradeSuccess",EquipUpgradeFrame.viewEquip);

        //播放金属声音
        LittleEmpire2.App.SoundMgr.Play(AudioResources.technology, false, false, 1.0F);
    }
}
