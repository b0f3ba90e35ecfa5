/*
 * References the widgets of a shop frame and registers the GameObject with CodeUpdateManager on
 * Awake. These include labels, the refresh button, the item template, the grid, the cost icon, the
 * ticket button and an XDataInfiniteListPopulator.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataMysteryShopFrameWrapper : MonoBehaviour
{
    public UILabel LabelNumValue;                   // 占位符数值
    public UILabel LabelRefreshTime;                // 剩余刷新时间
    public GameObject BtnRefresh;                   // 手动刷新
    public GameObject MysteryShopItem;              // 物品
    public UILabel Title;                           // 标题
    public UIGrid GridMysteryShop;                  // GridMysteryShop
    public XDataInfiniteListPopulator listPopulator;// 虚拟列表Populator
    public UISprite CostIcon;                       // 花费消耗品图片
    public GameObject GoTicket;                     // 查看联盟商店券按钮

    void Awake()
    {
        // The key is the concrete runtime type name, not a namespace-qualified one.
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
