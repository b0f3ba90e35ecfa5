/*
 * Draws a quality-framed icon with a level label and a row of stars. A quality number picks the
 * frame and background sprite names from two static tables. SetQuality applies both sprites, gives
 * the button states the frame sprite and sets the star count from the quality. Awake takes
 * references from an attached XDataRichIconView and then sets the star grid to five per line.
 */
using System;
using System.Linq;
using UnityEngine;
using LittleEmpire2.UnityEx;

public class RichIconView : MonoBehaviour
{

    public UILabel LevelLabel;
    public UISprite IconFrameSprite;
    public UISprite IconBgSprite;
    public UISprite IconSprite;
    public UIButton IconButton;

    public GameObject ArtifactFrameObj;

    public UIGrid GridStar;
    public GameObject GoStarPrefab;

    public float StarGridBaseX;

    /// <summary>
    /// Index 0 holds null, and indexes 1 to 4 hold sprite names, so quality 0 gives no sprite name.
    /// </summary>
    private static string[] IconFrameNames = {
        null,
        "panel_white",
        "panel_green",
        "panel_blue",
        "panel_purple"
    };

    private static string[] IconBgNames = {
        null,
        "icon_baidi",
        "icon_lvdi",
        "icon_landi",
        "icon_zidi"
    };

    /// <summary>
    /// 从 0 开始计算。
    /// </summary>
    public static string GetIconFrameNameOfQulity(int quality)
    {
        // Clamps only from above: quality 7 uses index 4. Quality must be 0 or more.
        return IconFrameNames[Mathf.Min(quality, IconFrameNames.Length - 1)];
    }

    /// <summary>
    /// 从 0 开始计算。
    /// </summary>
    public static string GetIconBgNameOfQuality(int quality)
    {
        return IconBgNames[Mathf.Min(quality, IconBgNames.Length - 1)];
    }

    void Awake()
    {    
        var customData = GetComponent<XDataRichIconView>();
        if (customData != null)
        {
            enabled = customData.enabled;
            LevelLabel = customData.LevelLabel;
            IconFrameSprite = customData.IconFrameSprite;
            IconBgSprite = customData.IconBgSprite;
            IconSprite = customData.IconSprite;
            IconButton = customData.IconButton;
            ArtifactFrameObj = customData.ArtifactFrameObj;
            GridStar = customData.GridStar;
            GoStarPrefab = customData.GoStarPrefab;
            StarGridBaseX = customData.StarGridBaseX;
        }

        // Replaces any StarGridBaseX copied above with the grid's current local x, or with 0 when
        // there is no grid.
        this.StarGridBaseX = GridStar == null ? 0 : GridStar.transform.localPosition.x;

        // 初始化星星的列数。
        if (GridStar != null)
        {
            GridStar.maxPerLine = 5;
        }
    }

    public void SetLevel(int rawLevel)
    {
        // The shown level is one more than the raw level, so raw level 0 appears as 1 after the
        // localized prefix.
        if (LevelLabel != null)
            LevelLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1577")
                            + (rawLevel + 1).ToString();
    }

    public void SetQuality(int quality)
    {
        if (IconFrameSprite != null)
            IconFrameSprite.spriteName = GetIconFrameNameOfQulity(quality);
        if (IconButton != null)
        {
            // All four button states use the frame sprite just chosen, so hovering or pressing
            // does not change the frame.
            IconButton.normalSprite = IconButton.hoverSprite = IconButton.disabledSprite 
                = IconButton.pressedSprite = IconFrameSprite.spriteName;
        }
        if (IconBgSprite != null)
            IconBgSprite.spriteName = GetIconBgNameOfQuality(quality);
        // The star count is quality plus one, capped at five: quality 2 gives 3 stars and quality
        // 6 gives 5.
        SetStarCount(Mathf.Min(quality + 1, 5));
    }

    /// <summary>
    /// A count of 0, a missing grid or a missing prefab leaves the current stars untouched.
    /// </summary>
    public void SetStarCount(int count)
    {      
        // 初始化星星列表。
        if (GridStar != null && GoStarPrefab != null && count != 0)
        {             
            // 先清空星级列表。
            GridStar.gameObject.RemoveAllChildren();

            // The first prefab copy always has its background, full and half sprites activated.
            var go = (GameObject)GameObject.Instantiate(GoStarPrefab);
            var viewData = go.GetComponent<XDataBreakStarView>();
            viewData.gameObject.SetActive(true);
            viewData.SpStarBg.gameObject.SetActive(true);
            viewData.SpStar.gameObject.SetActive(true);
            viewData.SpStarHalf.gameObject.SetActive(true);
            viewData.gameObject.AddToParent(GridStar.gameObject);
            // The loop visits i = 1, 3, 5 and so on while i is below count, adding one more copy
            // each time. Its half sprite is activated only when i + 1 < count. For count 5, two
            // copies are added with halves active, three in all. For count 2, one copy is added
            // with its half not activated.
            for (int i = 1; i < count; i += 2)
            {
                var go0 = (GameObject)GameObject.Instantiate(GoStarPrefab);
                var viewData0 = go0.GetComponent<XDataBreakStarView>();
                viewData0.gameObject.SetActive(true);
                viewData0.SpStarBg.gameObject.SetActive(true);                

                if (Convert.ToBoolean(i % 2))
                {
                    viewData0.SpStar.gameObject.SetActive(true);
                }

                if (i + 1 < count)
                {
                    viewData0.SpStarHalf.gameObject.SetActive(true);
                }
                viewData0.gameObject.AddToParent(GridStar.gameObject);
            }

            GridStar.repositionNow = true;
        }
    }
}
