using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

/// <summary>
/// The loot targets of a fragment, as LootListFrame hands them from the server's reply: one LootListItem a
/// player, under the loot's cost and the hours in which players are protected.
/// </summary>
public class LootListFrameWrapper : MonoBehaviour
{
	public GameObject SubItem;
	public UILabel LabelCost;
	public UILabel LabelGrabProtect;
	public UIGrid Grid;

	public void RefreshLootListUsers(List<view.PBViewPVPOpponent> list)
	{
		Grid.gameObject.RemoveAllChildren();
		foreach (view.PBViewPVPOpponent player in list)
		{
			GameObject go = NGUITools.AddChild(Grid.gameObject, SubItem);
			go.SetActive(true);
			go.GetComponent<LootListItem>().InitItem(player);
		}
		Grid.repositionNow = true;
		config.PBGlobalConf conf = App.Game.ConfigureMgr.Cfg.globalConf;
		LabelCost.text = conf.grabCostPower + " / " + App.Game.DataSysMgr.DataSysUser.ViewUser.power;
		// The protected hours, as the artifact screen shows them: a negative start hour wraps to the day before.
		int startHour = conf.grabProtectStartTime / 3600;
		LabelGrabProtect.text = string.Format(MultilanguageMgr.GetMutiText("text_633"),
			UIUtils.GetLocalTimeViaHour(startHour < 0 ? startHour + 24 : startHour), UIUtils.GetLocalTimeViaHour(conf.grabProtectEndTime / 3600));
	}

	void Awake()
	{
		XDataLootListFrameWrapper data = GetComponent<XDataLootListFrameWrapper>();
		if (data != null)
		{
			enabled = data.enabled;
			SubItem = data.SubItem;
			LabelCost = data.LabelCost;
			LabelGrabProtect = data.LabelGrabProtect;
			Grid = data.Grid;
		}
	}
}
