/*
 * Drives a dialog where the player picks how many of an item to use, between 1 and the frame's
 * MaxValue, and then sends one item-use request. The chosen count lives on the UseCountFrame
 * singleton, not in this component, and every change goes through SetCurrentBuyNumber. That method
 * updates the label, the optional number-change callback or the total label, and the gold tip.
 * InitItem must run first: it sets the item gid, wires the buttons once and starts the count at 1.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;

public class UseCountFrameWrapper : UnityEngine.MonoBehaviour
{
	public UILabel LabelBuyLimitInfo;
	public UILabel LabelBuyLimitInfo2;
	public UILabel LabelTitleBar;
	public UILabel LabelItemName;
	public UILabel LabelNumAdd;
	public UILabel LabelNumDel;
	public UILabel LabelNum;
	public UILabel LabelTotalCost;
	public UILabel LabelAddPriceDescription;
	public UISprite SpriteIcon;
	public UISprite SpriteIconFrame;
	public UISprite SpriteIconFrameBg;
	public UISprite SpriteMojoOrGold;
	public GameObject CameraObject;
	public GameObject GOConfirmButton;
	public GameObject GOAddButtonSingle;
	public GameObject GODelButtonSingle;
	public GameObject GOAddButtonMulti;
	public GameObject GODelButtonMulti;
	/// <summary>
	/// Gid of the item being used. SetTypeStyle and ResetGoldTips read it, so InitItem assigns it
	/// before calling either one.
	/// </summary>
	private int shopItemGid;
	private void SetCurrentBuyNumber(int setValue)
	{
		LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.UseItemNumber = setValue;
		LabelNum.text = setValue.ToString();
		// When a number-change callback is registered, it handles the total. Without one, the
		// total label is set to 0.
		if (LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.CallbackNumberChange != null) {
			LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.CallbackNumberChange(setValue);
		}
		else {
			SetTotalCost(0 * setValue);
		}
		ResetGoldTips();
	}
	public void SetTotalCost(int totalCost)
	{
		LabelTotalCost.text = totalCost.ToString();
	}
	private int GetCurrentUseNumber()
	{
		return LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.UseItemNumber;
	}
	private int GetMaxUseNumber()
	{
		return LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.MaxValue;
	}
	private int GetCanUseNumber()
	{
		// This is the room left below the maximum. For example, MaxValue 25 with 18 chosen leaves
		// 7.
		return GetMaxUseNumber() - GetCurrentUseNumber();
	}
	private int GetMultiStep()
	{
		return 10;
	}
	private void OnAddSingle(GameObject go)
	{
		int canUseNumber = GetCanUseNumber();
		if (canUseNumber == 0) {
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1320"), 0f);
		}
		else if (canUseNumber >= 1) {
			SetCurrentBuyNumber(GetCurrentUseNumber() + 1);
		}
	}
	private void OnAddMulti(GameObject go)
	{
		int canUseNumber = GetCanUseNumber();
		// With zero room left, the toast shows and the count is then set to the maximum, which
		// equals the current value.
		if (canUseNumber == 0) {
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1320"), 0f);
		}
		// Steps by 10 while there is room. Otherwise it clamps to the maximum. For example, with 7
		// left the count jumps straight to MaxValue.
		if (canUseNumber >= GetMultiStep()) {
			SetCurrentBuyNumber(GetCurrentUseNumber() + GetMultiStep());
		}
		else {
			SetCurrentBuyNumber(GetMaxUseNumber());
		}
	}
	private void OnDelSingle(GameObject go)
	{
		// The count never drops below 1.
		if (GetCurrentUseNumber() > 1) {
			SetCurrentBuyNumber(GetCurrentUseNumber() - 1);
		}
	}
	private void OnDelMulti(GameObject go)
	{
		// Steps down by 10. Values of 10 or less fall back to 1, so 14 becomes 4 and 8 becomes 1.
		if (GetCurrentUseNumber() > GetMultiStep()) {
			SetCurrentBuyNumber(GetCurrentUseNumber() - GetMultiStep());
		}
		else {
			SetCurrentBuyNumber(1);
		}
	}
	private void OnConfirmBuy(GameObject go)
	{
		// Sends the chosen count in a single request, then plays a sound and closes the frame.
		LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendPBItemUseMessage(LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.UseItemId, LittleEmpire2.GameLogic.UI.UseCountFrame.Instance.UseItemNumber, 0L);
		LittleEmpire2.App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.addresources, false, false, 1f);
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.UseCountFrame, false);
	}
	private void ResetGoldTips()
	{
		// This tip is updated only for this one item gid. The total is gold per item times the
		// chosen count, so 20 gold and 3 items show 60.
		if (shopItemGid == 50000007) {
			config.PBItemConf itemConf = LittleEmpire2.App.Game.ConfigureMgr.GetItemConf(50000007);
			int gold = itemConf.gold;
			int totalGold = gold * GetCurrentUseNumber();
			LabelBuyLimitInfo.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_737"), totalGold, GetMaxUseNumber());
		}
	}
	private void SetTypeStyle()
	{
		LabelTitleBar.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1317");
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
		config.PBItemConf itemConf = LittleEmpire2.App.Game.ConfigureMgr.GetItemConf(shopItemGid);
		// For types 5 and 6, the second limit line shows the owned count of the linked item
		// (boxGid or boxKey), capped at MaxValue. Other types leave the line blank.
		if (itemConf.type == 5) {
			view.PBViewItem pBViewItem = dataSysUser.ViewUser.items.Find((view.PBViewItem e) => e.gid == itemConf.boxGid);
			LabelBuyLimitInfo2.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1319"), Mathf.Min(pBViewItem.count, GetMaxUseNumber()).ToString());
		}
		else if (itemConf.type == 6) {
			view.PBViewItem pBViewItem2 = dataSysUser.ViewUser.items.Find((view.PBViewItem e) => e.gid == itemConf.boxKey);
			LabelBuyLimitInfo2.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1319"), Mathf.Min(pBViewItem2.count, GetMaxUseNumber()).ToString());
		}
		else {
			LabelBuyLimitInfo2.text = string.Empty;
		}
		LabelBuyLimitInfo.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1318"), itemConf.maxUseNum.ToString());
	}
	public void InitItem(int itemGid)
	{
		shopItemGid = itemGid;
		// A set confirm handler marks the buttons as already wired, so repeated InitItem calls
		// don't reassign them.
		if (UIEventListener.Get(GOConfirmButton).onClick == null) {
			UIEventListener.Get(GOAddButtonSingle).onClick = OnAddSingle;
			UIEventListener.Get(GOAddButtonMulti).onClick = OnAddMulti;
			UIEventListener.Get(GODelButtonSingle).onClick = OnDelSingle;
			UIEventListener.Get(GODelButtonMulti).onClick = OnDelMulti;
			UIEventListener.Get(GOConfirmButton).onClick = OnConfirmBuy;
		}
		SetTypeStyle();
		config.PBItemConf itemConf = LittleEmpire2.App.Game.ConfigureMgr.GetItemConf(itemGid);
		LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
		// Puts the owned count of this item into the total label. SetCurrentBuyNumber at the end
		// then sets that label again, through the callback or to 0.
		SetTotalCost(dataSysUser.ViewUser.items.Find((view.PBViewItem e) => e.gid == itemGid).count);
		view.PBViewReward rewardData = new view.PBViewReward
		{
			count = 1,
			level = 0,
			type = itemGid
		};
		SpriteMojoOrGold.spriteName = "ui_common_icon_mojo";
		LittleEmpire2.GameLogic.UI.Utils.UIUtils.SetIconFrame(rewardData, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelNum, null, null, null, null);
		// Starts the count at 1, which also refreshes the label, the total and the gold tip.
		SetCurrentBuyNumber(rewardData.count);
	}
	private void Awake()
	{
		// If the companion XData component is present, its references replace the
		// inspector-assigned fields.
		XDataUseCountFrameWrapper xData = GetComponent<XDataUseCountFrameWrapper>();
		if (xData != null) {
			enabled = xData.enabled;
			LabelBuyLimitInfo = xData.LabelBuyLimitInfo;
			LabelBuyLimitInfo2 = xData.LabelBuyLimitInfo2;
			LabelTitleBar = xData.LabelTitleBar;
			LabelItemName = xData.LabelItemName;
			LabelNumAdd = xData.LabelNumAdd;
			LabelNumDel = xData.LabelNumDel;
			LabelNum = xData.LabelNum;
			LabelTotalCost = xData.LabelTotalCost;
			LabelAddPriceDescription = xData.LabelAddPriceDescription;
			SpriteIcon = xData.SpriteIcon;
			SpriteIconFrame = xData.SpriteIconFrame;
			SpriteIconFrameBg = xData.SpriteIconFrameBg;
			SpriteMojoOrGold = xData.SpriteMojoOrGold;
			CameraObject = xData.CameraObject;
			GOConfirmButton = xData.GOConfirmButton;
			GOAddButtonSingle = xData.GOAddButtonSingle;
			GODelButtonSingle = xData.GODelButtonSingle;
			GOAddButtonMulti = xData.GOAddButtonMulti;
			GODelButtonMulti = xData.GODelButtonMulti;
		}
	}
}
