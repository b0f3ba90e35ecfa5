/*
 * Drives an equipment evolve confirmation popup. Clicking it closes the frame when no newbie guide
 * is active. InitUI fills the icon, quality background, border, name and stars from the equipment
 * config found by the gid stored on EquipEvolveConfirmFrame. Awake copies the widget references
 * from the XData companion component when present.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using config;

public class EquipEvolveConfirmFrameWrapper : MonoBehaviour
{
    public UISprite Icon; // 装备头像
    public UISprite IconBackGound; // 装备背景
    public UISprite IconBackGoundTex; // 装备背景贴边
    public UISprite IconDecoration; //装备边框
    public UILabel EquipName; // 装备名
    public Transform StarParent;
    public UIGrid AttGrid;
    public GameObject AttItem;
    public GameObject Star;

    public UISprite IconAfter; // 装备头像
    public UISprite IconBackGoundAfter; // 装备背景
    public UISprite IconBackGoundTexAfter; // 装备背景贴边
    public UISprite IconDecorationAfter; //装备边框
    public UILabel EquipNameAfter; // 装备名
    public Transform StarParentAfter;
    public UIGrid AttGridAfter;
    public GameObject AttItemAfter;

    void OnClick()
    {
        // While any newbie guide is active, the click does nothing and the popup stays open.
        if (App.Game.NewbieGuideMgr.ActiveNewbieGuide == null)
        {
            CloseUI();
        }
    }

    /// <summary>
    /// /关闭UI
    /// </summary>
    private void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.EquipEvolveConfirmFrame, false);
    }

    private void InitUI()
    {
        // Reads static state on EquipEvolveConfirmFrame, which has to be set before InitUI runs.
        var gid = EquipEvolveConfirmFrame.UpgradeEquipGid;

        var preLevel = EquipEvolveConfirmFrame.UpgradeEquipLevel;

        var config = App.Game.ConfigureMgr.GetEquipConf(gid);

        Icon.spriteName = config.icon;

        // All three backdrop sprites depend only on quality; the decoration call also passes 0 as
        // its second argument.
        IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(config.quality);
        IconBackGoundTex.spriteName = UIUtils.GetBackgroundNameByQuality(config.quality);
        IconDecoration.spriteName = UIUtils.GetFrameDecorationForEquip(config.quality, 0);

        EquipName.text = MultilanguageMgr.GetMutiText(config.nameId) + "";
        EquipName.color = UIUtils.GetQualityColor(config.quality);

        // The number of stars comes from quality, and the spacing is three times
        // GameItem.starDisRate.
        UIUtils.CreateStarsByQuality(config.quality, StarParent, Star, GameItem.starDisRate * 3f);
    }

    void Awake()
    {
        XDataEquipEvolveConfirmFrameWrapper data = GetComponent<XDataEquipEvolveConfirmFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            #region xData中取出来的字段
            Icon = data.Icon;
            IconBackGound = data.IconBackGound;
            IconBackGoundTex = data.IconBackGoundTex;
            IconDecoration = data.IconDecoration;
            EquipName = data.EquipName;
            StarParent = data.StarParent;
            AttGrid = data.AttGrid;
            AttItem = data.AttItem;
            Star = data.Star;

            IconAfter = data.IconAfter;
            IconBackGoundAfter = data.IconBackGoundAfter;
            IconBackGoundTexAfter = data.IconBackGoundTexAfter;
            IconDecorationAfter = data.IconDecorationAfter;
            EquipNameAfter = data.EquipNameAfter;
            StarParentAfter = data.StarParentAfter;
            AttGridAfter = data.AttGridAfter;
            AttItemAfter = data.AttItemAfter;
            #endregion
        }
    }
}
