/*
 * Fills the crusade confirmation frame. InitUI shows the current and final stage, hides the buff
 * icon, lays out the hero grid and schedules a delayed panel refresh. AddOneHero clones the
 * heroItem template into the grid, one call per hero, with the caller supplying each hero's state.
 * RefreshBuffIcon switches the icon off and on again. Awake takes its references from a sibling
 * XData component when one is present.
 */
using System;
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;

public class CrusadeConfirmFrameWrapper : MonoBehaviour
{
	public UISprite buffIcon;
	public UISprite playerIcon;
	public UILabel playerLevel;
	public UILabel playerName;
	public UILabel buffLiftTime;
	public UILabel curWaveNum;
	public UIGrid heroGrid;
	public GameObject heroItem;
	
	void Start()
	{
	}

	private void InitUI()
	{
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = (LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as LittleEmpire2.GameLogic.DataSystem.DataSysUser);
		view.PBViewCrusade info = dataSysUser.ViewUser.crusade;
		// 波数
		curWaveNum.text = info.currentStage.ToString() + "/" + info.finalStage.ToString();
		
		// buff
		buffIcon.gameObject.SetActive(false);
		
		// Reposition only lays out heroes already added through AddOneHero.
		heroGrid.Reposition();
		InvalidatePanel();
	}
	
	private void InvalidatePanel()
	{
        // Invoke looks up the method by its string name 0.12 s later, after layout changes.
        // Renaming InvalidatePanelImpl would silently stop the refresh, because the name is not
        // checked at compile time.
        this.Invoke("InvalidatePanelImpl", 0.12f);
	}
	
	private void InvalidatePanelImpl()
	{
		this.gameObject.GetComponent<UIPanel>().SetDirty();
	}
	
	public void AddOneHero(int gid, int lv, float hpRate, float enRate, bool isDead, int upgrade)
	{
		// Assigning transform.parent keeps the clone's world transform, so scale and local
		// position are reset afterward to let the grid place it.
		var item = UnityEngine.Object.Instantiate(heroItem) as GameObject;
		item.SetActive(true);
		item.transform.parent = heroGrid.transform;
		item.transform.localScale = Vector3.one;
		item.transform.localPosition = Vector3.zero;
		item.GetComponent<CrusadeHeroItem>().RefreshHero(gid, lv, hpRate, enRate, isDead, upgrade, 0);
	}
	
	private void RefreshBuffIcon()
	{
		// Toggling the icon off and then on makes Unity run its OnDisable and OnEnable handlers
		// again.
		buffIcon.gameObject.SetActive(false);
		buffIcon.gameObject.SetActive(true);
	}
	
	private void CloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrusadeConfirmFrame, false);
	}

    void Awake()
    {
        XDataCrusadeConfirmFrameWrapper anXDataCrusadeConfirmFrameWrapper = this.GetComponent<XDataCrusadeConfirmFrameWrapper>();
		
		if(anXDataCrusadeConfirmFrameWrapper != null)
		{
			base.enabled = anXDataCrusadeConfirmFrameWrapper.enabled;
			
			this.buffIcon = anXDataCrusadeConfirmFrameWrapper.buffIcon;
			this.playerIcon = anXDataCrusadeConfirmFrameWrapper.playerIcon;
			this.playerLevel = anXDataCrusadeConfirmFrameWrapper.playerLevel;
			this.playerName = anXDataCrusadeConfirmFrameWrapper.playerName;
			this.buffLiftTime = anXDataCrusadeConfirmFrameWrapper.buffLiftTime;
			this.curWaveNum = anXDataCrusadeConfirmFrameWrapper.curWaveNum;
			this.heroGrid = anXDataCrusadeConfirmFrameWrapper.heroGrid;
			this.heroItem = anXDataCrusadeConfirmFrameWrapper.heroItem;
		}
    }
}
