/*
 * Shows a gem type's icon with a count. Setting GemType looks up the gem config for the sprite and
 * updates the optional background, and setting Count rewrites the label.
 */
using LittleEmpire2;
using UnityEngine;

/// <summary>
/// 宝石图标和个数组件
/// </summary>
public class GemIconCountItem : MonoBehaviour {
    public UISprite IconSprite;             //图标图片
    public ItemBackground OptionalIconBg;   //图标外框背景（可选）
    public UILabel CountLabel;              //个数文本


    private GlobalType gemType;
    public GlobalType GemType
    {
        get { return gemType; }
        set
        {
            gemType = value;
            var gemConf = App.Game.ConfigureMgr.GetGemConf((int)gemType);
            // A gem type with no config leaves the previous sprite in place.
            if (gemConf != null)
            {
                IconSprite.spriteName = gemConf.icon;
            }
            if(OptionalIconBg != null)
            {
                OptionalIconBg.SetItemType(gemType);
            }
        }
    }

    private int count;
    public int Count
    {
        get { return count; }
        set
        {
            count = value;
            CountLabel.text = count.ToString();
        }
    }

    void Awake()
    {
        var xdata = GetComponent<XDataGemIconCountItem>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            IconSprite = xdata.IconSprite;
            // The background object from XDataGemIconCountItem gets an ItemBackground added if it
            // has none, so OptionalIconBg is usable whenever a background is given.
            if (xdata.OptionalIconBg != null)
            {
                this.OptionalIconBg = xdata.OptionalIconBg.gameObject.GetComponent<ItemBackground>();
                if (this.OptionalIconBg == null)
                {
                    this.OptionalIconBg = xdata.OptionalIconBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            CountLabel = xdata.CountLabel;
        }
    }
}
