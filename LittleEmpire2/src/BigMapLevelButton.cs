/*
 * Draws one instance button on the big map: its numbered name, its icon at the atlas sprite's
 * native size, and the earned versus total star count. An indicator appears when a star chest is
 * unlocked but not yet withdrawn. InitUI stores the instance index that OnClick later compares
 * with the first locked index. Below that index, a click opens InstanceMapFrame in normal mode;
 * otherwise the player gets a toast saying why the instance is locked.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;

using UnityObject = UnityEngine.Object;

public class BigMapLevelButton : MonoBehaviour
{
    public UILabel LevelName;
    public UILabel LevelNameH;
    public UISprite LevelIcon;
    public UILabel StarLabel;
    public GameObject NameObj;
    public GameObject StarObj;
    public GameObject IndicatorObj;

    /// <summary>
    /// Zero-based position set by InitUI. It is used for the displayed number and for the lock
    /// comparison in OnClick.
    /// </summary>
    private int instIndex;

    void Start()
    {

    }

    void Update()
    {

    }

    public void InitUI(int idx, LittleEmpire2.GameLogic.Conf.InstanceConfig conf, bool locked)
    {
        instIndex = idx;
        string name = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceName(conf.ID);

        // This is string concatenation with no separator: index 0 and name "Forest" give
        // "1Forest". LevelNameH, when present, uses a space instead ("1 Forest").
        LevelName.text = (idx + 1) + name;
        if (LevelNameH != null)
        {
            LevelNameH.text = string.Format("{0} {1}", idx + 1, name);
        }
        LevelIcon.spriteName = conf.BigMapIcon;
        UISpriteData spdata = LevelIcon.GetAtlasSprite();
        // The widget is resized to the sprite's native atlas size, so icons of different sizes
        // keep their proportions.
        LevelIcon.width = spdata.width;
        LevelIcon.height = spdata.height;

        DataSysAdventure adsys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysType.Adventure);
        // A missing adventure data system counts as zero earned stars.
        int finishedCnt = (adsys == null ? 0 : adsys.GetTotalLevelRank(conf.ID));
        int maxCnt = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceTotalStarCount(conf.ID, false);
        StarLabel.text = finishedCnt + "/" + maxCnt;

        List<int> chestOpenList = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(conf.ID, false);
        bool showIndicator = false;
        // Only the first three chest thresholds are checked, so the list has to hold at least
        // three entries. For example, 12 stars with thresholds 5, 10 and 15, where chest 0 is
        // withdrawn and chest 1 is not, turns the indicator on at i = 1.
        for (var i = 0; i < 3; ++i)
        {
            bool isHaveLevel = adsys.IsStarChestWithdrawn(conf.ID, i);
            if (finishedCnt >= chestOpenList[i] && !isHaveLevel)
            {
                showIndicator = true;
                break;
            }
        }
        IndicatorObj.SetActive(showIndicator);

        // A locked instance hides its name and stars and greys its icon, but it still shows the
        // chest indicator computed above.
        NameObj.SetActive(!locked);
        StarObj.SetActive(!locked);
        LevelIcon.SetSpriteInGray(locked);
    }

    void OnClick()
    {
        var dataUser = App.Game.DataSysMgr.DataSysUser;
        DataSysAdventure adsys = App.Game.DataSysMgr.GetDataSys((int)DataSysType.Adventure) as DataSysAdventure;
        int firstLockIndex = adsys.GetFirstLockedInstanceIndex();
 
        // Any index at or beyond the first locked instance counts as locked. The method returns
        // here whether or not a toast is shown.
        if (instIndex >= firstLockIndex)
        {
            // This is the level the player is on now: the last level id, plus one if that level is
            // finished. For example, level 20 finished gives 21.
            int curLevelID = (int)adsys.LastLevelID + (adsys.LastLevelFinished ? 1 : 0);
            LittleEmpire2.GameLogic.Conf.InstanceConfig first_lockedConf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(firstLockIndex);
            LittleEmpire2.GameLogic.Conf.InstanceConfig lockCof = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfigByIndex(instIndex);

            // The level-progress requirement is checked against the first locked instance, while
            // the user-level requirement is checked against the clicked one. If both pass, no
            // message is shown.
            if (first_lockedConf.MinLevelID > curLevelID)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_757"));
            }
            else if (lockCof.MinUserLevel > dataUser.ViewUser.level)
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_667"), lockCof.MinUserLevel + 1));
            }
            
            return;
        }

        // Mode and index are set before Active so that the frame has them when it is activated.
        InstanceMapFrame.Instance.Mode = InstanceMode.Normal;
        InstanceMapFrame.Instance.normalIndex = instIndex;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.InstanceMapFrame);
    }

    void Awake()
    {
        XDataBigMapLevelButton xDataBigMapLevelButton = GetComponent<XDataBigMapLevelButton>();
        if (xDataBigMapLevelButton != null)
        {
            this.enabled = xDataBigMapLevelButton.enabled;
            this.LevelName = xDataBigMapLevelButton.LevelName;
            this.LevelNameH = xDataBigMapLevelButton.LevelNameH;
            this.LevelIcon = xDataBigMapLevelButton.LevelIcon;
            this.StarLabel = xDataBigMapLevelButton.StarLabel;
            this.NameObj = xDataBigMapLevelButton.NameObj;
            this.StarObj = xDataBigMapLevelButton.StarObj;
            this.IndicatorObj = xDataBigMapLevelButton.IndicatorObj;
        }
    }
}
