/*
 * Button for one event adventure level. SetConfig stores the level config, sets the title and
 * icon, and shows the lock group when the player's level is below MinUserLevel. A click repeats
 * that check against the current level and refuses when the event's play count has reached its
 * maximum. Otherwise it hands the config to GUI frame 232 and activates it.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class EventAdventureLevelBtn : MonoBehaviour
{
	public GameObject LockGroupObj;
	public UISprite IconSprite;
	public UILabel TitleLabel;
	public UILabel UnlockLabel;
	
	private EventInstanceLevelConfig config;
	
	public void SetConfig(EventInstanceLevelConfig config) {
		this.config = config;
		TitleLabel.text = MultilanguageMgr.GetMutiText(config.LevelText);
		IconSprite.spriteName = config.LevelIcon;
		
		SetLocked(IsLockedByLevel());
	}
	
	private bool IsLockedByLevel() {
		var dataSysUser = (DataSysUser) App.Game.DataSysMgr.GetDataSys(14);
		return dataSysUser.ViewUser.level < config.MinUserLevel;
	}
	
	private void SetLocked(bool locked) {
		LockGroupObj.SetActive(locked);
		if (locked) {			
			// Levels are shown plus one, so MinUserLevel 9 reads "Lv.10". The label is only
			// written while locked.
			UnlockLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1754"), "Lv." + (config.MinUserLevel + 1));
		}
	}

	void OnClick ()
	{
		if (IsLockedByLevel()) {
			var tips = string.Format(MultilanguageMgr.GetMutiText("text_915"), config.MinUserLevel + 1);
			UICommon.ShowToast(tips);
			return;
		}
		
		var eventAdventure = (DataSysEventAdventure) App.Game.DataSysMgr.GetDataSys(302);
		var data = eventAdventure.GetData(config.EventInstanceConfig.Type);
		var dataSysUser = (DataSysUser) App.Game.DataSysMgr.GetDataSys(14);
		
		// A MaxCount of 0 blocks every attempt.
		if (data.PlayCount >= data.MaxCount) {
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1830"));
			return;
		}
		
		var eventAdventureLevelInfoFrame = (EventAdventureLevelInfoFrame) App.Game.GUIFrameMgr.GetFrame(232);
		// The config is set on the frame before activation.
		eventAdventureLevelInfoFrame.Config = config;
		App.Game.GUIFrameMgr.Active(232);
	}

	void ShowInsufficientMojo()
	{
		ShopFrame.Instance.DealInsufficientMojo();
	}

    void Awake()
    {
        XDataEventAdventureLevelBtn data = GetComponent<XDataEventAdventureLevelBtn>();
        if (data != null)
        {
            enabled = data.enabled;
			
			LockGroupObj = data.LockGroupObj;
			IconSprite = data.IconSprite;
			TitleLabel = data.TitleLabel;
			UnlockLabel = data.UnlockLabel;
        }
    }
}
