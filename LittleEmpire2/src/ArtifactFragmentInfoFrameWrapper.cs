/*
 * Shows an artifact fragment's icon and description in one of two modes, chosen by
 * ArtifactFragmentInfoFrame.Instance. With a ViewFragment, the owned count shows and the confirm
 * button hides; with only a Gid, there is no count and confirm is offered. RefreshUI stores the
 * gid that CommonDialogSure later hands to LootListFrame, so it must run first.
 */
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using view;

public class ArtifactFragmentInfoFrameWrapper : MonoBehaviour
{
    public UILabel Desc;
    public UILabel Num;

    public GameObject ConfirmButton;
    public GameObject NumDescObject;
    public GameObject IconItem;

    /// <summary>
    /// Set by RefreshUI from whichever mode is active.
    /// </summary>
    int gid;

    void Start()
    {
    }

    void Update()
    {
    }

    void CommonDialogSure()
    {
        // Confirm forwards the gid to the loot list only in the gid-only mode; in both modes the
        // frame then closes.
        if (ArtifactFragmentInfoFrame.Instance.ViewFragment == null)
        {
            LootListFrame.Instance.HandleFragmentClick(gid);
        }
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactFragmentInfoFrame, false);
    }

    void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.ArtifactFragmentInfoFrame, false);
    }

    public void RefreshUI()
    {
        if (ArtifactFragmentInfoFrame.Instance.ViewFragment != null)
        {
            gid = ArtifactFragmentInfoFrame.Instance.ViewFragment.gid;
            Num.text = ArtifactFragmentInfoFrame.Instance.ViewFragment.count.ToString();
            ConfirmButton.SetActive(false);
            NumDescObject.SetActive(true);
        }
        else
        {
            gid = ArtifactFragmentInfoFrame.Instance.Gid;
            Num.text = string.Empty;
            ConfirmButton.SetActive(true);
            NumDescObject.SetActive(false);
        }

        IconItem.GetComponent<LotteryItem>().RefreshItemByGid(gid, 0, 0);
        // The description is a language key from the fragment config, resolved to text here.
        var conf = App.Game.ConfigureMgr.GetArtifactFragmentConf(gid);
        Desc.text = MultilanguageMgr.GetMutiText(conf.desc);
    }

    void Awake()
    {
        // Copies the serialized references and the enabled state from an XData component when one
        // is attached.
        XDataArtifactFragmentInfoFrameWrapper data = GetComponent<XDataArtifactFragmentInfoFrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            Desc = data.Desc;
            Num = data.Num;
            ConfirmButton = data.ConfirmButton;
            NumDescObject = data.NumDescObject;
            IconItem = data.IconItem;
        }
    }
}
