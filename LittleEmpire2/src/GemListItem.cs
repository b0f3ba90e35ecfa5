/*
 * Displays one gem from the list and, in Select mode, lets a click step how many of it are chosen.
 * SetData fills the icon, background, frame, name and owned count, plus the selected count and its
 * indicator when a SelectLabel exists. In Select mode, a click proposes the next count to
 * GemSelectFrameWrapper.ActiveInstance and changes local state only if it accepts. In
 * ShowInfoPanel mode, the click opens the gem's tips instead.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

/// <summary>
/// 宝石列表项
/// </summary>
public class GemListItem : MonoBehaviour
{
    public UISprite IconSprite;         //图标图片
    public ItemBackground IconBg;       //图标背景
    public ItemFrame IconFrame;         //图标外框
    public UILabel NameLabel;           //宝石名称文本
    public UILabel CountLabel;          //宝石个数文本
    public UILabel SelectLabel;         //已经选中文本
    public UILabel AttrLabel;           //宝石属性文本
    public GameObject SelectIndicatorObj;   //已选中指示物体
    public UITweener SelectedTween;         // 选中tween

    /// <summary>
    /// Defaults to Select; Awake replaces it with the value on XDataGemListItem when present.
    /// </summary>
    public XDataGemListItem.ItemClickBehavior ClickBehavior = XDataGemListItem.ItemClickBehavior.Select;  //点击增减SelectCount

    private GemListController.GemItemData gemData;

    public void SetData(GemListController.GemItemData gemData)
    {
        this.gemData = gemData;

        var gemConf = App.Game.ConfigureMgr.GetGemConf(gemData.Gem.gid);

        //icon
        this.IconSprite.spriteName = gemConf.icon;

        //background
        GlobalType gemType = (GlobalType)gemData.Gem.gid;
        IconBg.SetItemType(gemType);

        //frame
        IconFrame.SetItemType(gemType);

        //name
        this.NameLabel.text = MultilanguageMgr.GetMutiText(gemConf.nameId);

        //count
        this.CountLabel.text = gemData.Gem.count.ToString();

        //selected
        if (SelectLabel != null)
        {
            // Rows are reused by their parent, so each SetData rewrites the selection state along
            // with the rest.
            this.SelectLabel.text = gemData.SelectCount.ToString();
            RefreshSelectUI();
        }

        var attrConf = App.Game.ConfigureMgr.GetAttributeConf(gemConf.ability);
    }

    void OnClick()
    {
        if (ClickBehavior == XDataGemListItem.ItemClickBehavior.Select)
        {
            if (SelectLabel != null)
            {
                // Cycles from 0 up to the owned count and wraps: with 3 owned, clicks go 0, 1, 2,
                // 3, 0.
                int target = (gemData.SelectCount + 1) % (gemData.Gem.count + 1);
                // GemSelectFrameWrapper.ActiveInstance must exist for Select mode with a
                // SelectLabel. A refused count leaves the item unchanged and shows a toast.
                if (GemSelectFrameWrapper.ActiveInstance.TryUpdateItem((GlobalType)gemData.Gem.gid, target))
                {
                    this.gemData.SelectCount = target;
                    SelectLabel.text = gemData.SelectCount.ToString();
                    RefreshSelectUI();
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_818"), 0f);
                }
            }
        }
        else if(ClickBehavior == XDataGemListItem.ItemClickBehavior.ShowInfoPanel)
        {
            UIUtils.OnIconClickShowTips(gemData.Gem.gid, 0, false);
        }
    }

    /// <summary>
    /// The tween's enabled flag marks the selected look, so repeated calls neither restart nor
    /// re-reset it. Deselecting rewinds the tween and clears any rotation it left on its transform.
    /// </summary>
    private void RefreshSelectUI()
    {
        if (gemData.SelectCount > 0)
        {
            if (!SelectedTween.enabled)
            {
                SelectedTween.enabled = true;
                SelectedTween.PlayForward();
            }
            SelectIndicatorObj.SetActive(true);
        }
        else
        {
            if (SelectedTween.enabled)
            {
                SelectedTween.ResetToBeginning();
                SelectedTween.transform.localRotation = Quaternion.identity;
                SelectedTween.enabled = false;
            }
            SelectIndicatorObj.SetActive(false);
        }
    }

    void Awake()
    {
        // When XDataGemListItem is present, references come from it, and ItemBackground or
        // ItemFrame is added to the given objects if they lack one.
        var xdata = GetComponent<XDataGemListItem>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            IconSprite = xdata.IconSprite;
            if (xdata.IconBg != null)
            {
                this.IconBg = xdata.IconBg.gameObject.GetComponent<ItemBackground>();
                if (this.IconBg == null)
                {
                    this.IconBg = xdata.IconBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            if (xdata.IconFrame != null)
            {
                this.IconFrame = xdata.IconFrame.gameObject.GetComponent<ItemFrame>();
                if (this.IconFrame == null)
                {
                    this.IconFrame = xdata.IconFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            NameLabel = xdata.NameLabel;
            CountLabel = xdata.CountLabel;
            SelectLabel = xdata.SelectLabel;
            AttrLabel = xdata.AttrLabel;
            SelectIndicatorObj = xdata.SelectIndicatorObj;
            SelectedTween = xdata.SelectedTween;
            ClickBehavior = xdata.ClickBehavior;
        }
    }
}
