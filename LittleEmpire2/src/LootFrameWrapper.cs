using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using config;

/// <summary>
/// Logic side of the loot frame, bound by name from XDataLootFrameWrapper: the artifacts the user can see, the
/// chosen one's fragments in the combiner (a fragment the user lacks leads to its loot targets), the loot's
/// cost, the protected hours and the war-avoid time left. Holds the artifact the synthesis frame sends the
/// player to loot, which the loot rows read to pick their row.
/// </summary>
public class LootFrameWrapper : MonoBehaviour
{
	public static int currentCombineGid = 0;

	public UIGrid ArtifactGrid;
	public GameObject ArtifactItem;
	public GameObject LeftTimeObject;
	public UILabel WarAvoidTimer;
	public GameObject arrowUp0;
	public GameObject arrowDown0;
	public UILabel LabelCost;
	public UILabel LabelGrabProtect;
	public UILabel currentPower;
	public ArtifactCombiner combiner;

	void InitUI()
	{
		DataSysUser dataUser = App.Game.DataSysMgr.DataSysUser;
		// The artifacts up to the user's level, by gid, as the synthesis frame lists them; the first is chosen
		// when none is.
		List<PBArtifactConf> artConfs = App.Game.ConfigureMgr.GetAllArtifactConf().FindAll(conf => conf.showLevel <= dataUser.ViewUser.level);
		artConfs.Sort((a, b) => a.gid - b.gid);
		ArtifactGrid.gameObject.RemoveAllChildren();
		for (int i = 0; i < artConfs.Count; i++)
		{
			int gid = artConfs[i].gid;
			if (currentCombineGid == 0)
				currentCombineGid = gid;
			LootArtifactItem.LootArtInfinitInitItem item = new LootArtifactItem.LootArtInfinitInitItem();
			item.index = i;
			item.maxCount = artConfs.Count;
			item.gid = gid;
			item.count = dataUser.GetMyArtifactTotalNum(gid);
			item.canSyn = GameLogicUtil.CanThisArtifactBeSynthesis(gid);
			GameObject go = NGUITools.AddChild(ArtifactGrid.gameObject, ArtifactItem);
			go.SetActive(true);
			go.SendMessage("InitiateByData", item);
		}
		ArtifactGrid.repositionNow = true;
		arrowUp0.SetActive(artConfs.Count > 4);
		arrowDown0.SetActive(artConfs.Count > 4);
		if (currentCombineGid != 0)
			SelectArtifact(currentCombineGid);

		PBGlobalConf global = App.Game.ConfigureMgr.Cfg.globalConf;
		LabelCost.text = global.grabCostPower.ToString();
		currentPower.text = dataUser.ViewUser.power.ToString();
		// A negative start hour wraps to the day before, as the synthesis frame shows it.
		int startHour = global.grabProtectStartTime / 3600;
		LabelGrabProtect.text = string.Format(MultilanguageMgr.GetMutiText("text_633"),
			UIUtils.GetLocalTimeViaHour(startHour < 0 ? startHour + 24 : startHour), UIUtils.GetLocalTimeViaHour(global.grabProtectEndTime / 3600));
		UpdateWarAvoidItemTime();
	}

	/// <summary>
	/// The artifact's row tap: marks it and puts the user's fragments of it in the combiner.
	/// </summary>
	public void SelectArtifact(int gid)
	{
		currentCombineGid = gid;
		ArtifactGrid.BroadcastMessage("SelectArtifact", gid, SendMessageOptions.DontRequireReceiver);
		ArtifactCombiner.CombinerInfinitInitItem combineItem = new ArtifactCombiner.CombinerInfinitInitItem();
		combineItem.artifactGid = gid;
		combineItem.fragmentList = App.Game.DataSysMgr.DataSysUser.ViewUser.heroArtFragments.FindAll(
			fragment => fragment.count > 0 && App.Game.ConfigureMgr.GetArtifactFragmentConf(fragment.gid).synthesisArtifactGid == gid);
		combiner.InitiateByData(combineItem);
	}

	// The screen's close button.
	void CloseLootUI()
	{
		currentCombineGid = 0;
		App.Game.GUIFrameMgr.DeActive(GUIFrameID.LootFrame, false);
	}

	private void UpdateWarAvoidItemTime()
	{
		CancelInvoke("MinusOneSecond_WarAvoid");
		if (DataSysUser.WarAvoidLeftTimeSeconds > 0)
		{
			InvokeRepeating("MinusOneSecond_WarAvoid", 0.01f, 1f);
		}
		else
		{
			WarAvoidTimer.text = string.Empty;
		}
		LeftTimeObject.SetActive(DataSysUser.WarAvoidLeftTimeSeconds > 0);
	}

	private void MinusOneSecond_WarAvoid()
	{
		// Real time, at least one second a tick, as the synthesis frame counts it.
		float currentTime = Time.realtimeSinceStartup;
		int minusTime = (int)(currentTime - DataSysUser.WarAvoidPreviousSyncTime);
		DataSysUser.WarAvoidPreviousSyncTime = currentTime;
		DataSysUser.WarAvoidLeftTimeSeconds -= minusTime < 1 ? 1 : minusTime;
		if (DataSysUser.WarAvoidLeftTimeSeconds <= 0)
		{
			UpdateWarAvoidItemTime();
			return;
		}
		WarAvoidTimer.text = SysUtil.ParseSecondsToTime(DataSysUser.WarAvoidLeftTimeSeconds);
	}

	void Awake()
	{
		XDataLootFrameWrapper data = GetComponent<XDataLootFrameWrapper>();
		if (data != null)
		{
			enabled = data.enabled;
			ArtifactGrid = data.ArtifactGrid;
			ArtifactItem = data.ArtifactItem;
			LeftTimeObject = data.LeftTimeObject;
			WarAvoidTimer = data.WarAvoidTimer;
			arrowUp0 = data.arrowUp0;
			arrowDown0 = data.arrowDown0;
			LabelCost = data.LabelCost;
			LabelGrabProtect = data.LabelGrabProtect;
			currentPower = data.currentPower;
			if (data.combiner != null)
			{
				combiner = data.combiner.gameObject.GetComponent<ArtifactCombiner>();
				if (combiner == null)
					combiner = data.combiner.gameObject.AddComponent<ArtifactCombiner>();
			}
		}
	}
}
