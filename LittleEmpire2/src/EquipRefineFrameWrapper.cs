/*
 * Runs the equipment refine screen, where one equipment is refined by consuming another equipment
 * together with material and coins. Both pieces sit behind properties whose setters call
 * UpdateFacade, so every assignment redraws the before/after stats, the costs and the consumed
 * slot. UpdateFacade reads the refined piece, so InitUI must come before RefreshData. Start wires
 * the buttons. On a successful refine request, a delayed step rebuilds the bag, then either closes
 * the frame at maximum legend or reloads the refreshed equipment and clears the consumed one.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class EquipRefineFrameWrapper : MonoBehaviour
{
	private    PBViewEquip                     mViewEquip;                     //要精炼的装备，精炼器材是材料+铜钱
	private    PBViewEquip                     mViewEquipExpend;               //消耗的装备
	
	public     GameObject		                GoRefineBefore;			        //精炼前
	public     GameObject		                GoRefineAfter;			        //精炼后
	public     GameObject		                GoRefineCost;			        //消耗
	
	public   	UIButton		                ButtonInfo;				        //玩法说明
	public      UIButton		                ButtonRefine;			        //精炼按钮
	public      UIButton         	            ButtonChoose;	                //选择装备按钮
	public      UIButton		                ButtonCostTip;			        //材料Tip 
	
	public      UISprite                        Materials;                      //材料ICON
	public      UISprite                        Coins;                          //铜钱ICON
	
	public      UILabel			                CostEquip;				        //装备数量
	public      UILabel			                CostMaterial;			        //材料需求数量
	public      UILabel			                CostCoin;				        //铜钱需求数量
	
	public      GameObject                      GoEffectRefining;			    //精炼特效
	public      GameObject                      GoEffectRefined;                //精炼完成后的特效
	
    /// <summary>
    /// Recomputed in UpdateFacade and again on each refine click, so the click never depends on a
    /// stale value.
    /// </summary>
    private     bool                            isRefineable = false;           //判断是否达到最高的可精炼等级

	void Awake ()
	{
		var xDataWrapper = gameObject.GetComponent<XDataEquipRefineFrameWrapper>();
		
		if (null != xDataWrapper)
		{
			enabled = xDataWrapper.enabled;
			
			GoRefineBefore = xDataWrapper.GoRefineBefore;
			GoRefineAfter = xDataWrapper.GoRefineAfter;
			GoRefineCost = xDataWrapper.GoRefineCost;
			ButtonInfo = xDataWrapper.ButtonInfo;
			ButtonRefine = xDataWrapper.ButtonRefine;
			ButtonChoose = xDataWrapper.ButtonChoose;
			ButtonCostTip = xDataWrapper.ButtonCostTip;
			Materials = xDataWrapper.Materials;
			Coins = xDataWrapper.Coins;
			CostEquip = xDataWrapper.CostEquip;
			CostMaterial = xDataWrapper.CostMaterial;
			CostCoin = xDataWrapper.CostCoin;
			GoEffectRefining = xDataWrapper.GoEffectRefining;
			GoEffectRefined = xDataWrapper.GoEffectRefined;
		}
	}

	void Start ()
	{
		UIEventListener.Get(ButtonInfo.gameObject).onClick = delegate(GameObject go)
		{
            DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText("text_1610"), string.Empty);
		};
		
		UIEventListener.Get(ButtonRefine.gameObject).onClick = delegate(GameObject go)
		{
            // Re-read from the current legend config at click time before any checks run.
            isRefineable = RefineViewEquip.GetConfLegend().IsRefineable();
			// A request is sent only when refining is still possible and the chosen consumed
			// item's gid is an equipment type.
			if (isRefineable && null != ExpendViewEquip && ((GlobalType)ExpendViewEquip.gid).IsEquip())
			{
				// The refining effect starts as soon as the request is sent, without waiting for
				// the response.
				ShowRefiningEffect();
				// Sends the consumed piece id, the refined piece id and the target legend, one
				// above the current legend.
				HttpItemSender.SendEquipRefineRequset(ExpendViewEquip.id, RefineViewEquip.id, RefineViewEquip.legend + 1,
				delegate(rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp)
				{
					// Only a successful response triggers the follow-up; otherwise nothing more
					// happens after the refining effect.
					if (msgRsp.equipLegendUpgrade.commonResponse.success)
					{
                        var content = MultilanguageMgr.GetMutiText("text_1609");
						UICommon.ShowToast(content, 0f);

						// Deferred through ExecuteLater with a delay argument of 1. The bag is
						// rebuilt inside the deferred step so GetEquip returns the piece with its
						// new legend.
						this.ExecuteLater(() => {
							var dataSys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
							dataSys.ReBuildBagList();
							
							PBViewEquip viewEquip = dataSys.GetEquip(RefineViewEquip.id);
							// At maximum legend the information frame is reinitialized with the
							// updated piece and this frame is closed through GUIFrameMgr.
							if (viewEquip.IsMaxLegend())
							{
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1663"), 0f);

								EquipInformationFrame.Instance.CallWapperFunction("InitUI", viewEquip);
								
								App.Game.GUIFrameMgr.DeActive(225, false);
							}
							else
							{
								// Both setters call UpdateFacade, so the screen redraws for the
								// new legend and the consumed slot is emptied before the next
								// refine.
								RefineViewEquip = viewEquip;
								ExpendViewEquip = null;
								
								EquipRefineFrame.Instance.ViewEquip = viewEquip;
							}
							
							ShowRefinedEffect();
						}, 1);
					}
				});
			}
			else if(!isRefineable && ExpendViewEquip != null)
			{
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1676"), 0f);
			}
			else
			{
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1608"), 0f);
			}
		};
		
		UIEventListener.Get(ButtonChoose.gameObject).onClick = delegate(GameObject go)
		{
			var dataSys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
			// The bag is rebuilt before opening the chooser, which filters on these statics. The
			// refined piece itself is excluded, and candidates must match its equipment type and
			// quality, with the refine filter switched on.
			dataSys.ReBuildBagList();
			EquipChooseFrame.IgnoreEquipId = RefineViewEquip.id;
			EquipChooseFrame.CurrnetPosIndex = RefineViewEquip.GetConfEquipType();
			EquipChooseFrame.IsRefineFilter = true;
			EquipChooseFrame.CurrentQuality = RefineViewEquip.GetEquipQuality();
			
			App.Game.GUIFrameMgr.Active(217);
		};
		
		UIEventListener.Get(ButtonCostTip.gameObject).onClick = delegate(GameObject go)
		{
			// Shows the tip for the material listed in the legend entry at the current legend
			// index.
			var gt = RefineViewEquip.GetConfLegends()[RefineViewEquip.legend].costMaterial;
			UIUtils.OnIconClickShowTips(gt, 0, true);
		};
		
		// The consumed slot and its count stay hidden until a consumed piece is assigned.
		GoRefineCost.SetActive(false);
		CostEquip.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Setting RefineViewEquip redraws the screen through UpdateFacade.
	/// </summary>
	public void InitUI(PBViewEquip viewEquip)
	{
		RefineViewEquip = viewEquip;
	}
	
	/// <summary>
	/// Setting ExpendViewEquip redraws through UpdateFacade, which also reads RefineViewEquip.
	/// </summary>
	public void RefreshData(PBViewEquip viewEquip)
	{
		ExpendViewEquip = viewEquip;
	}
	
	public PBViewEquip RefineViewEquip
	{
		get
		{
			return mViewEquip;
		}
		set
		{
			mViewEquip = value;
			UpdateFacade();
		}
	}
	
	public PBViewEquip ExpendViewEquip
	{
		get
		{
			return mViewEquipExpend;
		}
		set
		{
			mViewEquipExpend = value;
			UpdateFacade();
		}
	}
	
	private void ShowRefiningEffect()
	{
		GoEffectRefining.EnableParticleEffect("GUI");
	}
	
	private void ShowRefinedEffect()
	{
		GoEffectRefined.EnableParticleEffect("GUI");
	}
	
	/// <summary>
	/// Redraws from the legend list. The entry at the current legend is the "before" state and the
	/// next entry is the "after" state. The stat, cost and icon part is skipped when the list is
	/// empty.
	/// </summary>
	private void UpdateFacade()
	{
		if (RefineViewEquip.GetConfLegends().Count != 0)
		{
			var material = RefineViewEquip.GetConfLegends()[RefineViewEquip.legend].costMaterial;
			Materials.SetSpriteNameByGlobalType((GlobalType)material);
			Coins.SetSpriteNameByGlobalType(GlobalType.Gold);
			
			CostMaterial.text = RefineViewEquip.GetConfLegend().GetMaterialCostString();
			CostCoin.text = RefineViewEquip.GetConfLegend().GetCoinCostString();
			
			var itemBefore = GoRefineBefore.GetComponent<EquipRefineItem>();
			var itemAfter = GoRefineAfter.GetComponent<EquipRefineItem>();
			var confBefore = RefineViewEquip.GetConfLegends()[RefineViewEquip.legend];
			var confAfter = RefineViewEquip.GetConfLegends()[RefineViewEquip.legend + 1];
			
			itemBefore.EquipRefineConf = confBefore;
			itemAfter.EquipRefineConf = confAfter;

		    // Only rows that already hold text once EquipRefineConf is assigned are rewritten, so
		    // attribute slots with empty labels stay blank. The appended number is the gain.
		    // Example: 10 before and 12.5 after appends "2.5".
		    if (itemBefore.LabAtts1.text.Length != 0)
		    {
                itemBefore.LabAtts1.text = confBefore.GetAttributeStr(0, true) + (confAfter.GetAttrValue(0) - confBefore.GetAttrValue(0)).ToString("F1");
            }
		    if (itemBefore.LabAtts2.text.Length != 0)
		    {
                itemBefore.LabAtts2.text = confBefore.GetAttributeStr(1, true) + (confAfter.GetAttrValue(1) - confBefore.GetAttrValue(1)).ToString("F1");
            }
		    if (itemBefore.LabAtts3.text.Length != 0)
		    {
                itemBefore.LabAtts3.text = confBefore.GetAttributeStr(2, true) + (confAfter.GetAttrValue(2) - confBefore.GetAttrValue(2)).ToString("F1");
            }
		    if (itemAfter.LabAtts1.text.Length != 0)
		    {
			    // The after rows show, in parentheses, the growth value computed for the next
			    // entry at the equipment's display level (stored level + 1).
			    var attrStr = confBefore.GetAttributeStr(0) + confBefore.GetAttrValueGrowth(confAfter, 0, RefineViewEquip.level + 1).ToString("F1");
			    itemAfter.LabAtts1.text = string.Format("({0})", attrStr);
		    }
		    if (itemAfter.LabAtts2.text.Length != 0)
		    {
			    var attrStr1 = confBefore.GetAttributeStr(1) + confBefore.GetAttrValueGrowth(confAfter, 1, RefineViewEquip.level + 1).ToString("F1");
			    itemAfter.LabAtts2.text = string.Format("({0})", attrStr1);
		    }
		    if (itemAfter.LabAtts3.text.Length != 0)
		    {
			    var attrStr2 = confBefore.GetAttributeStr(2) + confBefore.GetAttrValueGrowth(confAfter, 2, RefineViewEquip.level + 1).ToString("F1");
			    itemAfter.LabAtts3.text = string.Format("({0})", attrStr2);
		    }

            isRefineable = RefineViewEquip.GetConfLegend().IsRefineable();
		}
		
		// A valid consumed equipment fills the cost slot with its icon, quality frame and
		// background, and shows the count "1/1". Otherwise the slot and count are hidden and the
		// count is reset to "0/0".
		if (null != ExpendViewEquip && ((GlobalType)ExpendViewEquip.gid).IsEquip())
		{
			GoRefineCost.SetActive(true);
			var cost = GoRefineCost.GetComponent<EquipRefineItem>();
			
			cost.SpICON.SetSpriteNameByGlobalType((GlobalType)ExpendViewEquip.gid);
			var quality = ((GlobalType)ExpendViewEquip.gid).GetQuality().Value;
            cost.SpFrame.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
			cost.SpTexture.color = UIUtils.GetBackgroundTextureByQuality(quality);
			cost.SpLevelICON.gameObject.SetActive(false);
			
			CostEquip.gameObject.SetActive(true);
			CostEquip.text = "1/1";
		}
		else
		{
			GoRefineCost.SetActive(false);
			CostEquip.text = "0/0";
			CostEquip.gameObject.SetActive(false);
		}
	}
}
