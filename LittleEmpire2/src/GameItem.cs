/*
 * Base display for an item row: RefreshItem stores the UIGameItem and writes its icon,
 * quality-based background, frame decoration, count and quality-coloured name into whichever of
 * these widgets are assigned. Subclasses call it first and then add their own fields on top, for
 * instance by appending to Name. Awake can replace the widget references from a sibling
 * XDataGameItem.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;


public class GameItem : MonoBehaviour
{
    public UIGameItem gameItem;
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite IconDecoration; //最外层的框
    public UILabel ItemNumber;
    public UILabel Name;
    /// <summary>
    /// Spacing factor for star offsets, read by subclasses that place stars.
    /// </summary>
    public static float starDisRate = 0.8f;
    private UIAtlas defaultIconAtlas;
    public UIGameItem Item
    {
        get
        {
            return gameItem;
        }
    }

    public virtual void RefreshItem(UIGameItem item)
    {
        gameItem = item;
        // A null item is stored, but the widgets keep what they showed before.
        if (gameItem == null)
        {
            return;
        }
        if (null != Icon)
        {
            // The atlas is captured on the first refresh, before any artifact swap, so it is the
            // icon's original one.
            if (defaultIconAtlas == null)
            {
                defaultIconAtlas = Icon.atlas;
            }
            if (item.ViewArtifact != null)
            {
                // Artifacts use their own atlas. A row reused for a non-artifact switches back to
                // the icon's original atlas.
                Icon.atlas = LittleEmpire2.GameLogic.UI.Utils.UIUtils.ArtifactAtlas;
            }
            else if (defaultIconAtlas != null)
            {
                Icon.atlas = defaultIconAtlas;
            }
            Icon.spriteName = gameItem.IconName;
        }
        if (null != IconBackGound)
        {
            IconBackGound.spriteName = UIUtils.GetSpriteNameByQuality(gameItem.Quality);
        }
        if (null != IconBackGoundTex)
        {
            IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(gameItem.Quality);
        }
        if (null != IconDecoration)
        {
            IconDecoration.spriteName = UIUtils.GetFrameDecorationForEquip(gameItem.Quality);
        }
        if (null != ItemNumber)
        {
            ItemNumber.text = gameItem.Count.ToString();
        }
        if (null != Name)
        {
            // Subclasses that append to Name must do so after this call.
            Name.text = item.Name;
            Name.color = UIUtils.GetQualityColor(gameItem.Quality);
        }
    }

    protected virtual void Awake()
    {
        XDataGameItem comp = GetComponent<XDataGameItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            Icon = comp.Icon;
            IconBackGoundTex = comp.IconBackGoundTex;
            IconBackGound = comp.IconBackGound;
            IconDecoration = comp.IconDecoration;
            ItemNumber = comp.ItemNumber;
            Name = comp.Name;
        }
    }
}
