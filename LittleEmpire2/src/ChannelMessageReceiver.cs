/*
 * Handlers through which channel, store and login events reach the game. The order id stored by
 * SetCurrentOrderId is later passed to GooglePlatform.pay and to the payment report. A successful
 * purchase shows a toast, updates card availability on the user data, reports the payment and
 * requests a sync. Other handlers verify store receipts, enable or disable diamond shop items,
 * hide the network wait indicator and forward login events to LoginState.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class ChannelMessageReceiver : MonoBehaviour
{
    private string currentOrderId;

	void Start ()
	{
	    TrySendGoogleReferSource();
	}
	
	/// <summary>
	/// Must be called before Purchase_Google or TriggerPurchaseSuccess, since both read
	/// currentOrderId.
	/// </summary>
	void SetCurrentOrderId(string orderId)
	{
	    currentOrderId = orderId;
	}
	
	void TriggerPurchaseSuccess(userconfigs.PBMojoPriceConf currentItemConf)
	{
	    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_895"));

	    // A bought card or lite card is marked as no longer purchasable.
	    if (currentItemConf.type == (int) ItemType.Card)
	    {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
	        dataSysUser.CanBuyMonthCard = false;
	    }
        if (currentItemConf.type == (int)ItemType.LiteCard)
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            dataSysUser.CanBuyMonthLiteCard = false;
        }

        DataSysUser dataSysUser2 = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
	    if (dataSysUser2 != null)
	    {
            // The reported amount is rmbPrice times 100, so a price of 6 is sent as 600. The user
            // id is turned into a string by concatenation.
            DataAnalyzeSender.OnPay(string.Empty + dataSysUser2.ViewUser.userInfo.id, currentOrderId, currentItemConf.rmbPrice * 100, MultilanguageMgr.GetMutiText(currentItemConf.nameId), dataSysUser2.ViewUser.level);
	    }
	    // A general sync request is sent after every successful purchase, whether or not user data
	    // was found.
	    HttpGeneralSender.SendSyncRequest(null);
	}

    void VerifyGooglePurchaseReceipt(string param)
    {
        // The receipt string is passed through unchanged, with "google" as the store key.
        HttpShopSender.VerifyPurchaseReceipt("google", param);
    }

    void Purchase_TaiQi(userconfigs.PBMojoPriceConf currentItemConf)
	{

	}
	
	void Purchase_Google(userconfigs.PBMojoPriceConf currentItemConf)
	{
	    GooglePlatform.pay(currentOrderId, currentItemConf.itemId);
	}
	
	void Purchase_Mimopay(userconfigs.PBMojoPriceConf currentItemConf)
	{

	}
	
	void Purchase_Mol(userconfigs.PBMojoPriceConf currentItemConf)
	{
		int _priceCustomer = (int)((currentItemConf.amount + 0.001f) * 10000 / 100);
	}
	
	void EnableAllDiamondItems(bool enable)
	{
        // Only frames that are currently active are updated.
        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BuyDiamondFrame))
        {
            BuyDiamondFrameWrapper buyDiamondFrameWrapper = BuyDiamondFrame.Instance.Root.GetComponent<BuyDiamondFrameWrapper>();
            buyDiamondFrameWrapper.EnableAllItems(enable);
        }

        if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.BuyDiamond2Frame))
        {
            BuyDiamond2FrameWrapper buyDiamondFrameWrapper = BuyDiamondFrame.Instance.Root.GetComponent<BuyDiamond2FrameWrapper>();
            buyDiamondFrameWrapper.EnableAllItems(enable);
        }
	}
	
	void HideNetWait()
	{
		UICommon.HideNetWait();
	}
	
	void ShowToast(string content)
	{
        UICommon.ShowToast(content);
	}

    void ChannelTokenBack()
    {
        // Logs in with the token held by ChannelTokenHelper.
        LoginState.Channel_LoginIn(ChannelTokenHelper.token);
    }

    void Channel_LoginOut()
    {
        LoginState.Channel_LoginOut();
    }

    void Channel_LeavePlatform()
    {
        LoginState.Channel_LeavePlatform();
    }

    private void TrySendGoogleReferSource()
    {
        // ReferSource is cleared only when it is non-empty and the cached server-list response
        // already carries an account.
        if (!string.IsNullOrEmpty(GooglePlatform.ReferSource) && ChannelLoginController.CachedGetServerListMessageRespone != null && ChannelLoginController.CachedGetServerListMessageRespone.response.account != null)
        {
            GooglePlatform.ReferSource = null;
        }
    }
}
