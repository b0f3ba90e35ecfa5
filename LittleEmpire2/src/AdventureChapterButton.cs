using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

/// <summary>
/// A chapter's button on the adventure map: locked until its first level opens, else showing
/// the stars won over the stars there are; a chapter that just opened plays its unlock.
/// </summary>
public class AdventureChapterButton : MonoBehaviour
{
    public GameObject LockedObj;
    public GameObject OpenObj;
    public UILabel StarLabel;
    public UILabel NameLabel;

    private InstanceConfig config;

    public int InstanceID
    {
        get { return config != null ? config.ID : 0; }
    }

    void Awake()
    {
        XDataAdventureChapterButton dataComponent = gameObject.GetComponent<XDataAdventureChapterButton>();
        if (dataComponent != null)
        {
            this.enabled = dataComponent.enabled;
            this.LockedObj = dataComponent.LockedObj;
            this.OpenObj = dataComponent.OpenObj;
            this.StarLabel = dataComponent.StarLabel;
            this.NameLabel = dataComponent.NameLabel;
        }
    }

    public void SetConfig(InstanceConfig conf)
    {
        config = conf;
        RefreshUI();
    }

    public void RefreshUI()
    {
        if (config == null) return;
        DataSysAdventure adventure = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
        bool locked = adventure.IsLevelLocked(config.MinLevelID);
        if (LockedObj != null) LockedObj.SetActive(locked);
        if (OpenObj != null) OpenObj.SetActive(!locked);
        if (StarLabel != null)
        {
            int starCount = config.LevelConfigDict.Count * InstanceLevelConfig.LevelStarCount;
            StarLabel.text = adventure.GetTotalLevelRank(config.ID) + "/" + starCount;
        }
    }

    /// <summary>
    /// The lock falls away and the chapter shows open.
    /// </summary>
    public void PlayUnlockAnimation()
    {
        if (LockedObj != null) LockedObj.SetActive(false);
        if (OpenObj != null) OpenObj.SetActive(true);
    }
}
