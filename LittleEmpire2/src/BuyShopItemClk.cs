/*
 * Keeps a reference to a shop item object and derives a buy type for a VIP level from the user
 * data held in data system 14.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

public class BuyShopItemClk : MonoBehaviour
{
    public GameObject ShopItem;

    private void OnClick()
    {
    }

    /// <summary>
    /// Returns 0 when the user's vipLevel is below level and 1 when it is at or above. It returns 2
    /// whenever level appears in buyRewardLevel, which overrides both; for example, vipLevel 3 with
    /// level 2 listed gives 2.
    /// </summary>
    private int GetBuyType(int level)
    {
        int buyType = 0;

        DataSysUser BaseDataSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        if (BaseDataSys.ViewUser.vip.vipLevel >= level)
        {
            buyType = 1;
        }
                
        foreach (int lv in BaseDataSys.ViewUser.vip.buyRewardLevel)
        {
            if (level == lv)
                buyType = 2;
        }
        return buyType;
    }
	void Awake()
	{
		XDataBuyShopItemClk xDataBuyShopItemClk = GetComponent<XDataBuyShopItemClk>();
		if (xDataBuyShopItemClk != null)
		{
			enabled = xDataBuyShopItemClk.enabled;
			ShopItem = xDataBuyShopItemClk.ShopItem;
		}
	}
}
