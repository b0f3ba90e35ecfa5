/*
 * Fills an info popup for the item whose gid is held in ScrollShowInfoFrame.ScrollView, with a
 * reward icon, a localized description and a button that jumps to artifact synthesis. Scroll gids
 * take their text from the scroll config and all other gids from the artifact config.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using config;
using view;

public class ScrollShowInfoFrameWapper : MonoBehaviour
{
    public LotteryItem script;
    public UILabel desc;
    public GameObject GoToSynButton;

    void InitUI()
    {
        // The synthesis button is hidden for non-scroll items and when the synthesis frame is
        // already open.
        if(!((GlobalType)ScrollShowInfoFrame.ScrollView.gid).IsScroll()||App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.ArtifactSynthesisFrame))
        {
            GoToSynButton.SetActive(false);
        }
        // A reward with level and count zero, used here only to render the item's icon.
        view.PBViewReward reward = new PBViewReward();
        reward.type = ScrollShowInfoFrame.ScrollView.gid;
        reward.level = 0;
        reward.count = 0;
        script.RefreshRewardItem(reward, false);


        if(((GlobalType)ScrollShowInfoFrame.ScrollView.gid).IsScroll())
        {
            PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(ScrollShowInfoFrame.ScrollView.gid);
            desc.text = MultilanguageMgr.GetMutiText(scrollConf.info);
        }
        else
        {
            PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(ScrollShowInfoFrame.ScrollView.gid);
            desc.text = MultilanguageMgr.GetMutiText(artifactConf.info);
        }

    }

    void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ScrollShowInfoFrame);
    }

    void GoToArtifactSynFrame()
    {
        // Stores the scroll's synthesis target in the static field, then closes this popup before
        // opening the synthesis frame.
        ArtifactSynthesisFrameWrapper.currentCombineGid = App.Game.ConfigureMgr.GetScrollConf(ScrollShowInfoFrame.ScrollView.gid).synthesisArt;
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ScrollShowInfoFrame);
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactSynthesisFrame);
    }

    void Awake()
    {
        var wrapper = GetComponent<XDataScrollShowInfoFrameWapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;

            // Reuses a LotteryItem on the XData's object or adds one there.
            if (wrapper.script != null)
            {
                script = wrapper.script.gameObject.GetComponent<LotteryItem>();
                if (script == null)
                {
                    script = wrapper.script.gameObject.AddComponent<LotteryItem>();
                }
            }
            desc = wrapper.desc;
            GoToSynButton = wrapper.GoToSynButton;

        }
    }

}
