/*
 * Holds the widgets of a buy-quantity dialog and registers with CodeUpdateManager on Awake. These
 * include the item name, icon and frame, the quantity and total-cost labels, the single and multi
 * step buttons, a confirm button and a camera object.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataShopCountFrameWrapper : MonoBehaviour
{
    public UILabel LabelBuyLimitInfo;           // 购买限制描述

    public UILabel LabelTitleBar;               // 标题
    public UILabel LabelItemName;               // 物品名称

    public UILabel LabelNumAdd;                 // NumLabel右边的label
    public UILabel LabelNumDel;                 // NumLabel左边的label
    public UILabel LabelNum;                    // Num
    public UILabel LabelTotalCost;              // 物品总值
    public UILabel LabelAddPriceDescription;    // 加成描述

    public UISprite SpriteIcon;                 // 物品icon
    public UISprite SpriteIconFrame;            // icon的边框
    public UISprite SpriteIconFrameBg;          // icon的背景
    public UISprite SpriteMojoOrGold;           // 灵气或铜钱的图标

    public GameObject CameraObject;             // Camera用于和3d物体的交互
    public GameObject GOConfirmButton;          // 确定按钮

    public GameObject GOAddButtonSingle;        // 加读条
    public GameObject GODelButtonSingle;        // 减读条
    public GameObject GOAddButtonMulti;         // 一次加添加
    public GameObject GODelButtonMulti;         // 一次减减

    void Awake()
    {
        // Registration is keyed by GetType().Name, so renaming the class changes the key it is
        // registered under.
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

	void Start()
	{
	}
}
