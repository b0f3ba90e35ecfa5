/*
 * Shows the recipe for synthesizing one formation and sends the synthesis request. RefreshUI finds
 * the formation and its compose config by gid and rebuilds one icon per material. It also records
 * in fields the gold and mojo needed and whether any other material is short. OnSynthsis later
 * checks those fields and sends an exchange request, so RefreshUI must run for the current gid
 * before the button is pressed.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

public class FormationSynthItem : MonoBehaviour
{
	public GameObject MaterialGrid;

	public GameObject MaterialItem;

	public GameObject FormationItem;

	public BoxCollider SynthsisButton;

	/// <summary>
	/// The gid last passed to RefreshUI; OnSynthsis sends it with the exchange request.
	/// </summary>
	private int formationGid;

	private int needGold;

	private int needMojo;

	/// <summary>
	/// True when at least one non-currency material is held in a smaller count than the recipe
	/// requires.
	/// </summary>
	private bool needMaterial;

	public void RefreshUI(int gid)
	{
		// Resets the cost state so that values from a formation shown earlier never carry over.
		this.needMaterial = false;
		this.needGold = 0;
		this.needMojo = 0;
		this.formationGid = gid;
		List<config.PBFormationConf> formationConf = App.Game.ConfigureMgr.Cfg.formationConf;
		List<config.PBFormationComposeConf> formationComposeConf = App.Game.ConfigureMgr.Cfg.formationComposeConf;
		config.PBFormationConf pBFormationConf = formationConf.Find((config.PBFormationConf t) => t.gid == gid);
		// Find returns null when no entry matches, so a formation config and a compose config must
		// both exist for this gid.
		config.PBFormationComposeConf pBFormationComposeConf = formationComposeConf.Find((config.PBFormationComposeConf t) => t.gid == gid);
		// Removes the icons from the previous call before the new ones are added.
		this.MaterialGrid.RemoveAllChildren();
		foreach (config.PBConfReward current in pBFormationComposeConf.materials)
		{
			GameObject materialObj = NGUITools.AddChild(this.MaterialGrid, this.MaterialItem);
			materialObj.SetActive(true);
			LotteryItem materialIcon = materialObj.GetComponent<LotteryItem>();
			materialIcon.RefreshItemByGid(current.type, current.level, current.count, -1);
			int itemCount = GameLogicUtil.GetItemCount((GlobalType)current.type);
			// The two currency types only set needMojo or needGold. Their icons keep the count
			// drawn by RefreshItemByGid and get no click handler.
			if (current.type == 98000002)
			{
				this.needMojo = current.count;
			}
			else if (current.type == 98000001)
			{
				this.needGold = current.count;
			}
			else
			{
				// For example, holding 3 of a required 5 shows "3/5", grays the icon and sets
				// needMaterial.
				materialIcon.NumText.text = string.Format("{0}/{1}", itemCount, current.count);
				if (itemCount < current.count)
				{
					materialIcon.NumText.color = new Color(244f, 0f, 0f);
					materialIcon.Icon.SetSpriteInGray(true);
					this.needMaterial = true;
				}
				else
				{
					materialIcon.NumText.color = new Color(0f, 244f, 0f);
					materialIcon.Icon.SetSpriteInGray(false);
				}
				// Clicking a material opens the formation info frame for formation or fragment
				// items, and a generic tip for any other item.
				UIEventListener.Get(materialIcon.gameObject).onClick = delegate(GameObject go)
				{
					view.PBViewUserReward reward = go.GetComponent<LotteryItem>().Reward;
					GlobalType type = (GlobalType)reward.type;
					if (type.IsFormation() || type.IsFormationFragment())
					{
						FightAtlasInformationFrame.FormationConf = App.Game.ConfigureMgr.GetFormationConf(reward.type);
						App.Game.GUIFrameMgr.Active(GUIFrameID.FightAtlasInformationFrame);
					}
					else
					{
						UIUtils.OnIconClickShowTips(reward.type, reward.level, false, 0, 0);
					}
				};
			}
		}
		// Asks the UIGrid to lay out the children that were just added.
		this.MaterialGrid.GetComponent<UIGrid>().repositionNow = true;
		this.FormationItem.GetComponent<LotteryItem>().RefreshItemByGid(pBFormationConf.gid, 0, 0, -1);
		view.PBViewUserAdvanceFormation advanceFormation = App.Game.DataSysMgr.DataSysUser.ViewUser.advanceFormation;
		this.SynthsisButton.gameObject.SetActive(false);
		// Toggling the object off and then on leaves the button active whatever its earlier state
		// was.
		this.SynthsisButton.gameObject.SetActive(true);
		// Disabling the collider blocks clicks once this gid is listed in synthesisFormation.
		this.SynthsisButton.enabled = !advanceFormation.synthesisFormation.Contains(gid);
	}

	private void Awake()
	{
		XDataFormationSynthItem xData = base.GetComponent<XDataFormationSynthItem>();
		if (xData != null)
		{
			this.enabled = xData.enabled;
			this.MaterialGrid = xData.MaterialGrid;
			this.MaterialItem = xData.MaterialItem;
			this.FormationItem = xData.FormationItem;
			this.SynthsisButton = xData.SynthsisButton;
		}
	}

	public void OnSynthsis()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;
		// Checks run in order (mojo, then gold, then materials), and only the first shortfall is
		// reported; the request is sent only when all three pass.
		if (dataSysUser.ViewUser.mojo < this.needMojo)
		{
			ShopFrame.Instance.DealInsufficientMojo();
		}
		else if (dataSysUser.ViewUser.gold < this.needGold)
		{
			ShopFrame.Instance.DealInsufficientGold();
		}
		else if (this.needMaterial)
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2564"), 0f);
		}
		else
		{
			int num = 1;
			// Exchanges one unit of formationGid. On success the callback reruns the formation tab
			// handler on HeroAltarFrame and shows a success toast.
			HttpGeneralSender.SendPBShopExchangeMessage(num, this.formationGid, delegate
			{
				HeroAltarFrame.Instance.CallWapperFunction("FormationTabClick", null);
				UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2563"), 0f);
			});
		}
	}
}
