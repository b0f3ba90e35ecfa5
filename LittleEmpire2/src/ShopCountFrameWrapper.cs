/*
 * Drives a quantity picker for buying a shop item or a gem batch. InitShopItemCount stores the
 * item gid, sets the title, limit text, icon, currency sprite and starting cost, then sets the
 * count to 1. The add and remove buttons, bound in Start, step the count by 1 or 10, with removals
 * stopping at 1 and additions stopping at ShopCountFrame.Instance.MaxValue. Every change goes
 * through SetCurrentBuyNumber, which stores the count on the shared ShopCountFrame instance and
 * refreshes the labels. Confirm waits 0.2 seconds, closes the frame and passes the count and
 * displayed cost to the frame's confirm callback.
 */
using UnityEngine;

using Config = config;

using LittleEmpire2;
using LittleEmpire2.UnityEx;

using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

public class ShopCountFrameWrapper : MonoBehaviour
{
		public UILabel LabelBuyLimitInfo;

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
		/// Gid that switches the limit label to the gold-total text built by ResetGoldTips.
		/// </summary>
		private const int ShopGoldItemGid = 50000007;

		/// <summary>
		/// Set by InitShopItemCount, then read by SetCurrentBuyNumber, ResetGoldTips and
		/// SetTypeStyle.
		/// </summary>
		private int shopItemGid;

		/// <summary>
		/// Copies every UI reference from the XData component, so Start can bind click handlers to
		/// the button objects.
		/// </summary>
		void Awake()
		{
			XDataShopCountFrameWrapper wrapper = this.GetComponent<XDataShopCountFrameWrapper>() as XDataShopCountFrameWrapper;

			if (wrapper != null)
			{
				base.enabled = wrapper.enabled;

				this.LabelBuyLimitInfo = wrapper.LabelBuyLimitInfo;

				this.LabelTitleBar = wrapper.LabelTitleBar;

				this.LabelItemName = wrapper.LabelItemName;

				this.LabelNumAdd = wrapper.LabelNumAdd;

				this.LabelNumDel = wrapper.LabelNumDel;

				this.LabelNum = wrapper.LabelNum;

				this.LabelTotalCost = wrapper.LabelTotalCost;

				this.LabelAddPriceDescription = wrapper.LabelAddPriceDescription;

				this.SpriteIcon = wrapper.SpriteIcon;

				this.SpriteIconFrame = wrapper.SpriteIconFrame;
				this.SpriteIconFrameBg = wrapper.SpriteIconFrameBg;

				this.SpriteMojoOrGold = wrapper.SpriteMojoOrGold;

				this.CameraObject = wrapper.CameraObject;

				this.GOConfirmButton = wrapper.GOConfirmButton;

				this.GOAddButtonSingle = wrapper.GOAddButtonSingle;

				this.GODelButtonSingle = wrapper.GODelButtonSingle;

				this.GOAddButtonMulti = wrapper.GOAddButtonMulti;

				this.GODelButtonMulti = wrapper.GODelButtonMulti;
			}
		}

		void Start()
		{
			UIEventListener.Get(this.GOAddButtonSingle).onClick = this.OnAddSingle;
			UIEventListener.Get(this.GOAddButtonMulti).onClick = this.OnAddMulti;
			UIEventListener.Get(this.GODelButtonSingle).onClick = this.OnDelSingle;
			UIEventListener.Get(this.GODelButtonMulti).onClick = this.OnDelMulti;
			UIEventListener.Get(this.GOConfirmButton).onClick = this.OnConfirmBuy;
		}

		private void RevisePosition() {
			if(ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForGemBatch) {
			}
		}

		#region  private function.	

		/// <summary>
		/// The count is kept on ShopCountFrame.Instance, and GetCurrentBuyNumber reads it back from
		/// there, so every button handler works from that shared value. When CallbackNumberChange
		/// is registered, that callback takes over updating the cost for the new count.
		/// </summary>
		private void SetCurrentBuyNumber(int setValue)
		{
			ShopCountFrame.Instance.ShopBuyNumber = setValue;

			LabelNum.text = setValue.ToString();

			if (ShopCountFrame.Instance.CallbackNumberChange != null) {
				ShopCountFrame.Instance.CallbackNumberChange(setValue);
			} else {
				var sys = App.Game.DataSysMgr.GetDataSys(107) as LittleEmpire2.GameLogic.DataSystem.DataSysShop;
				var shopItemConf = sys.GetShopItemById(this.shopItemGid);
				SetTotalCost(0 * setValue);
			}
			this.ResetGoldTips();
		}

		/// <summary>
		/// Acts only for the gold item. The total is the item's configured gold times the current
		/// count: for example, a gold value of 100 with a count of 3 shows 300, next to the
		/// maximum.
		/// </summary>
		private void ResetGoldTips() {
			if (this.shopItemGid == ShopGoldItemGid) {
				var configItem = App.Game.ConfigureMgr.GetItemConf(ShopGoldItemGid);
				var freeNum = configItem.gold;
				var totalNum = freeNum * this.GetCurrentBuyNumber();
				LabelBuyLimitInfo.text = string.Format(MultilanguageMgr.GetMutiText("text_737"), totalNum, this.GetMaxBuyNumber());
			}
		}

		public void SetTotalCost(int totalCost)
		{
			LabelTotalCost.text = totalCost.ToString();
		}

		private int GetCurrentBuyNumber()
		{
			return ShopCountFrame.Instance.ShopBuyNumber;
		}

		private int GetMaxBuyNumber()
		{
			return ShopCountFrame.Instance.MaxValue;
		}

		/// <summary>
		/// Remaining quantity: a maximum of 20 with a current count of 15 gives 5. It is negative
		/// if the count is above the maximum.
		/// </summary>
		private int GetCanBuyNumber()
		{
			return this.GetMaxBuyNumber() - this.GetCurrentBuyNumber();
		}

		private int GetMultiStep()
		{
			return 10;
		}

		/// <summary>
		/// At exactly zero remaining, a toast is shown except in the gem-batch view. A negative
		/// remainder changes nothing.
		/// </summary>
		void OnAddSingle(GameObject go)
		{
			int canBuyNumber = this.GetCanBuyNumber();
			if (canBuyNumber == 0) { // 达到最大可购买数量。
				if(ShopCountFrame.Instance.ViewType != ShopCountFrame.ViewTypeForGemBatch) {
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_692"));
				}
			} else if (canBuyNumber >= 1) {
				this.SetCurrentBuyNumber(this.GetCurrentBuyNumber() + 1);

			}
		}

		/// <summary>
		/// With 10 or more remaining it adds 10; otherwise it jumps straight to the maximum. For
		/// example, a maximum of 20 and a count of 15 go to 20. At zero remaining, the toast is
		/// followed by re-setting the same maximum, which refreshes the labels again.
		/// </summary>
		void OnAddMulti(GameObject go)
		{
			int canBuyNumber = this.GetCanBuyNumber();
			if (canBuyNumber == 0) { // 达到最大可购买数量。
				if(ShopCountFrame.Instance.ViewType != ShopCountFrame.ViewTypeForGemBatch) {
					UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_692"));
				}
			}

			if (canBuyNumber >= this.GetMultiStep() ) {
				this.SetCurrentBuyNumber(this.GetCurrentBuyNumber() + this.GetMultiStep());
			} else {
				this.SetCurrentBuyNumber(this.GetMaxBuyNumber());
			}
		}

		/// <summary>
		/// The count never drops below 1 from this button.
		/// </summary>
		void OnDelSingle(GameObject go)
		{

			if (this.GetCurrentBuyNumber() > 1) {
				this.SetCurrentBuyNumber(this.GetCurrentBuyNumber() - 1);

			}
		}

		/// <summary>
		/// The comparison is strict: a count of 14 becomes 4, but a count of 10 becomes 1, never 0.
		/// </summary>
		void OnDelMulti(GameObject go)
		{
			var currentBuyNumber = this.GetCurrentBuyNumber();
			if (currentBuyNumber > this.GetMultiStep()) {
				this.SetCurrentBuyNumber(currentBuyNumber - this.GetMultiStep());
			} else {
				this.SetCurrentBuyNumber(1);
			}
		}

		/// <summary>
		/// Nothing happens without a confirm callback. The total cost is parsed back from its
		/// label, which SetTotalCost fills with an integer string. The frame is deactivated before
		/// the callback runs.
		/// </summary>
		void OnConfirmBuy(GameObject go)
		{
			this.ExecuteLater(()=>{
				if (ShopCountFrame.Instance.CallbackClickConfirm != null) {
					App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ShopCountFrame, false);
					ShopCountFrame.Instance.CallbackClickConfirm(this.GetCurrentBuyNumber(), int.Parse(this.LabelTotalCost.text));
				}
			} , 0.2f);
		}

		/// <summary>
		/// Chooses the title and the buy-limit text from the view type. The gem-batch view clears
		/// the limit label.
		/// </summary>
		private void SetTypeStyle() {

			var sys = App.Game.DataSysMgr.GetDataSys(107) as LittleEmpire2.GameLogic.DataSystem.DataSysShop;

			var shopItemConf = sys.GetShopItemById(this.shopItemGid);

			var buyRecord = sys.GetBuyRecord(this.shopItemGid);

			if(ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForOnlyGold) {
				this.LabelTitleBar.text = MultilanguageMgr.GetMutiText("text_735");
				this.ResetGoldTips();

			} else if(ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForShopGoods) {

				this.LabelTitleBar.text = MultilanguageMgr.GetMutiText("text_572");

				if (this.shopItemGid == ShopGoldItemGid) {
					this.ResetGoldTips();
				}
				else if(this.GetMaxBuyNumber() == App.Game.ConfigureMgr.Cfg.globalConf.shopMaxBuyCount){
					this.LabelBuyLimitInfo.text = MultilanguageMgr.GetMutiText("text_740");
				}
				else {
					this.LabelBuyLimitInfo.text =  string.Format(MultilanguageMgr.GetMutiText("text_573"), this.GetMaxBuyNumber());
				}
			} else if(ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForGemBatch) {
				this.LabelTitleBar.text = MultilanguageMgr.GetMutiText("text_153");
				this.LabelBuyLimitInfo.text = string.Empty;
			}

		}

		#endregion
		/// <summary>
		/// shopItemGid must be stored first, because SetTypeStyle and ResetGoldTips read it. Before
		/// the final SetCurrentBuyNumber, the gold tip may still use the previous shared count; the
		/// closing call sets the count to 1 and refreshes it.
		/// </summary>
		public void InitShopItemCount(int shopItemGid) 
		{	
			this.shopItemGid = shopItemGid;
			UnityEngine.Debug.Log("---> shopItemGid: " + shopItemGid);

			this.SetTypeStyle();
			var sys = App.Game.DataSysMgr.GetDataSys(107) as LittleEmpire2.GameLogic.DataSystem.DataSysShop;

			var shopItemConf = sys.GetShopItemById(this.shopItemGid);


			var viewReward = new view.PBViewReward();
			viewReward.count = 1;
			if(ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForShopGoods || ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForOnlyGold) {
				// The extra-price note appears only when the item's addPrice is positive. The cost
				// shown is the single-item mojo price.
				this.LabelAddPriceDescription.text = shopItemConf.addPrice > 0? MultilanguageMgr.GetMutiText("text_574"): string.Empty;
				this.SetTotalCost(sys.CalSingleShopItemMojo(shopItemGid));
				viewReward.level = shopItemConf.goodsLevel;
				viewReward.type = shopItemConf.itemGid;
				this.SpriteMojoOrGold.spriteName = "ui_common_icon_mojo";
			}else if (ShopCountFrame.Instance.ViewType == ShopCountFrame.ViewTypeForGemBatch) {
				this.LabelAddPriceDescription.text = string.Empty;
				// Gem batches display the gem one level above SynthesisGemLevel, and they use the
				// gid itself as the reward type.
				viewReward.level = ShopCountFrame.Instance.SynthesisGemLevel + 1;
				viewReward.type = shopItemGid;
				this.SpriteMojoOrGold.spriteName = "ui_common_icon_money";
			}

			// If the view type matches none of the branches, only the count of 1 is set on the
			// reward passed here.
			UIUtils.SetIconFrame(viewReward, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelItemName, LabelNum, null, null, null, null);

			SetCurrentBuyNumber(viewReward.count);
		}
}
