using System.Collections.Generic;
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

/// <summary>
/// Screen logic of the gem sourcing frame: the gem asked for sits at the bottom of gemGidStack and
/// each ingredient clicked is pushed on top. A gem on top shows the fragments that make it, a
/// fragment on top shows the stages that drop it.
/// </summary>
public class GemAcquireStatckWrapper : MonoBehaviour
{
    public GameObject SynthesisButton;
    public GameObject InlayButton;
    public GameObject GoBackButton;
    public GemItemFrame gemItemFrame;
    public UIScrollView ScrollView;
    public UIGrid Grid;
    public GameObject ItemObj;
    public UILabel CenterShowTextLable;
    public GameObject GemSynPanel;
    public GameObject InstancePanel;
    public GameObject GemSynItem;
    public GameObject GemsCenter;
    public bool canSyn;

    // The stage rows use one difficulty, as the fragment sources list does.
    private const int defaultDifficult = 7;

    public Stack<int> gemGidStack = new Stack<int>();
    /// <summary>
    /// Keeps the stack while the frame is left for a stage; InitMainGem puts it back.
    /// </summary>
    public static Stack<int> cachedGidStack = new Stack<int>();

    public void CacheGidStack()
    {
        cachedGidStack.Clear();
        while (gemGidStack.Count > 0)
        {
            cachedGidStack.Push(gemGidStack.Pop());
        }
    }

    public void InitMainGem(int gid)
    {
        // A slot with no gem held or made from fragments names none: the game says there is no gem.
        if (gid == 0 && cachedGidStack.Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("gem_inlay_no_gem"), 0f);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemAcquireStatckFrame, false);
            return;
        }
        gemGidStack.Clear();
        if (cachedGidStack.Count == 0)
        {
            cachedGidStack.Push(gid);
        }
        while (cachedGidStack.Count > 0)
        {
            gemGidStack.Push(cachedGidStack.Pop());
        }
        RefreshMainGemCount();
    }

    public void AddStackItem(int gid)
    {
        if (gemGidStack.Contains(gid))
        {
            return;
        }
        gemGidStack.Push(gid);
        RefreshMainGemCount();
    }

    public void GoBack()
    {
        if (gemGidStack.Count > 1)
        {
            gemGidStack.Pop();
            RefreshMainGemCount();
        }
        else
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemAcquireStatckFrame, false);
        }
    }

    public void OnSynthesisSuccess()
    {
        RefreshMainGemCount();
    }

    /// <summary>
    /// Redraws the top of the stack with the counts the player holds now.
    /// </summary>
    public void RefreshMainGemCount()
    {
        if (gemGidStack.Count == 0)
        {
            return;
        }
        int gid = gemGidStack.Peek();
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        bool isGem = GlobalTypeExtension.IsGem((GlobalType)gid);
        PBGemFragmentConf fragConf = isGem ? App.Game.ConfigureMgr.GetGemFragmentConfByGemID(gid) : App.Game.ConfigureMgr.GetGemFragmentConf(gid);
        PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(isGem ? gid : fragConf.gemGid);
        int count;
        if (isGem)
        {
            PBViewGem gem = user.ViewUser.gem.Find(p => p.gid == gid);
            count = gem != null ? gem.count : 0;
            gemItemFrame.SetItemType(MultilanguageMgr.GetMutiText(gemConf.nameId), MultilanguageMgr.GetMutiText(gemConf.description), gemConf.icon, count);
        }
        else
        {
            PBViewGemFragment fragment = user.ViewUser.gemFragment.Find(p => p.gid == gid);
            count = fragment != null ? fragment.count : 0;
            gemItemFrame.SetItemType(MultilanguageMgr.GetMutiText(fragConf.nameId), MultilanguageMgr.GetMutiText(gemConf.description), gemConf.icon, count);
        }

        GemSynPanel.SetActive(isGem);
        InstancePanel.SetActive(!isGem);
        InlayButton.SetActive(isGem && count > 0);
        canSyn = false;
        if (isGem)
        {
            GemsCenter.RemoveAllChildren();
            if (fragConf != null)
            {
                GameObject item = NGUITools.AddChild(GemsCenter, GemSynItem);
                item.SetActive(true);
                GemSynItem synItem = item.GetComponent<GemSynItem>();
                synItem.RefreshItem(fragConf.gid, fragConf.needCount);
                // The row holds the fragment (its tap shows where it drops); the gem is made once enough are held.
                PBViewGemFragment held = user.ViewUser.gemFragment.Find(p => p.gid == fragConf.gid);
                canSyn = held != null && held.count >= fragConf.needCount;
            }
        }
        else
        {
            RefreshInstances(fragConf);
        }
        SynthesisButton.SetActive(canSyn);
    }

    private void RefreshInstances(PBGemFragmentConf fragConf)
    {
        Grid.gameObject.RemoveAllChildren();
        // Only fragments got from stages (getType 1) list them; the others show where they come from.
        CenterShowTextLable.gameObject.SetActive(fragConf.getType != 1);
        if (fragConf.getType != 1)
        {
            CenterShowTextLable.text = ArtifactAdventureListWrapper.GetIndicatorTextByType(fragConf.getType);
            return;
        }
        for (int i = 0; i < fragConf.flopGuideInstance.Count; i++)
        {
            InstanceLevelConfig conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig(fragConf.flopGuideInstance[i]);
            GameObject item = NGUITools.AddChild(Grid.gameObject, ItemObj);
            item.SetActive(true);
            item.GetComponent<AdventureListItem>().SetData(conf, defaultDifficult, i % 2);
        }
        Grid.repositionNow = true;
        ScrollView.ResetPosition();
    }

    public void Synthesis()
    {
        if (canSyn)
        {
            HttpItemSender.SendGemFragmentSynthesisRequset(gemGidStack.Peek(), null);
        }
    }

    /// <summary>
    /// A held gem goes to the inlay confirmation for the slot the frame was opened for.
    /// </summary>
    public void Inlay()
    {
        GemInlayConfirmFrame.InlayState = XDataGemInlayItem.EGemSoltCurState.eCanInlay;
        GemInlayConfirmFrame.GemGid = gemGidStack.Peek();
        GemInlayConfirmFrame.Slot = GemAcquireStatckFrame.Slot;
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.GemAcquireStatckFrame, false);
        App.Game.GUIFrameMgr.Active(GUIFrameID.GemInlayConfirmFrame);
    }

    private void Start()
    {
        UIEventListener.Get(SynthesisButton).onClick = delegate { Synthesis(); };
        UIEventListener.Get(InlayButton).onClick = delegate { Inlay(); };
        UIEventListener.Get(GoBackButton).onClick = delegate { GoBack(); };
    }

    private void Awake()
    {
        XDataGemAcquireStatckWrapper xdata = GetComponent<XDataGemAcquireStatckWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.SynthesisButton = xdata.SynthesisButton;
            this.InlayButton = xdata.InlayButton;
            this.GoBackButton = xdata.GoBackButton;
            if (xdata.gemItemFrame != null)
            {
                this.gemItemFrame = xdata.gemItemFrame.GetComponent<GemItemFrame>();
            }
            this.ScrollView = xdata.ScrollView;
            this.Grid = xdata.Grid;
            this.ItemObj = xdata.ItemObj;
            this.CenterShowTextLable = xdata.CenterShowTextLable;
            this.GemSynPanel = xdata.GemSynPanel;
            this.InstancePanel = xdata.InstancePanel;
            this.GemSynItem = xdata.GemSynItem;
            this.GemsCenter = xdata.GemsCenter;
            this.canSyn = xdata.canSyn;
        }
    }
}
