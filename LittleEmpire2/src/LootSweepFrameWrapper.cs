/*
 * Builds and animates the per-round reward list of a sweep result panel inside an NGUI scroll
 * view. SetData stores the rounds and calls RefreshUI. RefreshUI stacks one round item per entry
 * from top to bottom and moves rewards of other types into a merged bonus grid. It also starts
 * timed coroutines that scroll down as items appear and finally show the finish indicator. Update
 * counts frames to rebuild the list once more and reset scrolling, and
 * LootSweepFrame.Instance.IsAnimating stays true from the start of a rebuild until the last timer
 * fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using config;
using rpc;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;


public class LootSweepFrameWrapper : MonoBehaviour
{
    // Data fields

    public const float SweepItemAnimationDelay = 0.3f;

    public GameObject ResultGrid;
    public GameObject SweepRoundItem;
    public GameObject RewardItem;
    public UITweener BonusTitleTweener;
    public UITweener FinishIndicatorTweener;
    public UIScrollView ScrollView;
    public GameObject BonusObject;



    // Private data

    private List<PBArenaGrabFightMessage.RewardArr> rewards;
    /// <summary>
    /// SetData sets this to 3, and positive values count down to a second RefreshUI. Values from 0
    /// down to -26 then drive two later scroll fixes. Because it starts at 0, those fixes also run
    /// on the first frames.
    /// </summary>
    private int needsRefreshUIAfterFrame = 0;



    // Monobehaviour functions

    void Awake()
    {
        // If a data component sits on the same object, its enabled flag and all seven references
        // replace the serialized ones.
        XDataLootSweepFrameWrapper dataWrapper = gameObject.GetComponent<XDataLootSweepFrameWrapper>();
        if (dataWrapper != null)
        {
            this.enabled = dataWrapper.enabled;
            this.ResultGrid = dataWrapper.ResultGrid;
            this.SweepRoundItem = dataWrapper.SweepRoundItem;
            this.RewardItem = dataWrapper.RewardItem;
            this.BonusTitleTweener = dataWrapper.BonusTitleTweener;
            this.FinishIndicatorTweener = dataWrapper.FinishIndicatorTweener;
            this.ScrollView = dataWrapper.ScrollView;
            this.BonusObject = dataWrapper.BonusObject;
        }
    }

    void Start()
    {
    }

    void Update()
    {
        if (needsRefreshUIAfterFrame > 0)
        {
            if (--needsRefreshUIAfterFrame == 0)
            {
                this.RefreshUI();  // Performed 3 frames after list refresh because UIDragScrollView should work normally
                this.ScrollView.ResetPosition();
            }
        }
        else if (needsRefreshUIAfterFrame > -26)
        {
            --needsRefreshUIAfterFrame;

            if (needsRefreshUIAfterFrame == -24)
            {
                this.ScrollView.ResetPosition();
            }
            else if (needsRefreshUIAfterFrame == -25)       // Refresh panel set active UIDragScrollView in the next frame of ResetPosition
            {
                this.ScrollView.GetComponent<UIPanel>().SetDirty();
            }
        }
    }



    /// <summary>
    /// Passing the loop index as an argument gives each coroutine its own value instead of the
    /// shared loop variable.
    /// </summary>
    private IEnumerator TimerCoroutine(System.Action<int> action, int index, float delay)
    {
        yield return new WaitForSeconds(delay);
        action?.Invoke(index);
    }

    public void RefreshList()
    {
    }

    private void RefreshUI()
    {
        LootSweepFrame.Instance.IsAnimating = true;
        this.ScrollView.gameObject.RemoveChildrenWithComponent<AdventureSweepRound>(false);

        float startY = 100f;
        var fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(DataSysPlayBackData.LootFragmentId);
        int itemIndex = 0;
        var amounts = new List<float>();
        var frames = new List<int>();
        amounts.Add(0f);
        frames.Add(0);

        var bonusRewards = new List<PBViewReward>();

        for (int i = 0; i < rewards.Count; i++)
        {
            var round = NGUITools.AddChild(this.ScrollView.gameObject, this.SweepRoundItem);
            round.SetActive(true);
            var roundComponent = round.GetComponent<AdventureSweepRound>();

            var singleRoundRewards = this.rewards[i].rewards;
            // Any reward whose type is neither one of the three fixed ids nor the loot fragment id
            // counts as a bonus.
            var bonus = singleRoundRewards.FindAll(e => {
                return (e.type != 98000001 && e.type != 98000006 && e.type != 98000005 && e.type != DataSysPlayBackData.LootFragmentId);
            });
            // Removes the bonus entries from the round's own list in place, so the stored data
            // loses them too.
            singleRoundRewards.RemoveAll(e => { return bonus.Contains(e); });
            bonusRewards.AddRange(bonus);

            roundComponent.SetData(singleRoundRewards, i + 1, itemIndex);

            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf(fragmentConf.synthesisArtifactGid);
            roundComponent.ItemName.color = UIUtils.GetTextColorByHeroQuality(artifactConf.quality);
            roundComponent.ItemName.text = MultilanguageMgr.GetMutiText(fragmentConf.nameId);

            // Counts the items shown so far, so frames[i] times 0.3 s is when round i's items have
            // appeared; for example, rounds of 3 and 2 items give frames 0, 3, 5.
            itemIndex += this.rewards[i].rewards.Count;

            var height = round.GetComponent<UIWidget>().height;
            // Places each round directly under the previous one: a first round 200 high sits at y
            // 0 and moves startY from 100 to -100.
            roundComponent.transform.localPosition = new Vector3(0f, startY - height * 0.5f, 0f);
            startY -= height;

            amounts.Add(amounts[i] + height);
            frames.Add(itemIndex);
        }


        if (bonusRewards.Count > 0)
        {
            var bonselected = new List<PBViewReward>();

            foreach (var bon in bonusRewards)
            {
                // Merges bonus entries by type, adding each count into the first entry of that
                // type.
                var index = bonselected.FindIndex(e =>
                {
                    return (e.type == bon.type);
                });

                if (index != -1)
                {
                    bonselected[index].count += bon.count;
                }
                else
                {
                    bonselected.Add(bon);
                }
            }


            BonusObject.SetActive(true);
            BonusObject.transform.localPosition = new Vector3(0f, startY - 80f, 0f);

            foreach (var b in bonselected)
            {
                var go = NGUITools.AddChild(this.ResultGrid, this.RewardItem);
                go.SetActive(true);
                go.GetComponent<LotteryItem>().RefreshRewardItem(b, false);
            }
        }

        bool hasBonus = bonusRewards.Count > 0;

        if (rewards.Count > 1)
        {
            for (int i = 1; i < frames.Count; i++)
            {
                this.StartCoroutine(this.TimerCoroutine((int index) => {
                    // Drag fraction for the bottom of round index; for example, two rounds 200
                    // high leave startY at -300, so round 1 gives (200-130)/(300-160) = 0.5
                    // without a bonus.
                    this.ScrollView.SetDragAmount(0f, Mathf.Max(0f, (amounts[index] - 130f) / (-startY - 160f + (hasBonus ? 80f : 0f))), false);        // Scroll down
                }, i, frames[i] * LootSweepFrameWrapper.SweepItemAnimationDelay));
            }
        }

        // Fires when the last round's items are due; frames always holds its starting 0, so with
        // no rewards this runs at once.
        this.StartCoroutine(this.TimerCoroutine((int index) => {
            this.FinishIndicatorTweener.enabled = true;
            LootSweepFrame.Instance.IsAnimating = false;
        }, 0, frames.Count > 0 ? frames[frames.Count - 1] * LootSweepFrameWrapper.SweepItemAnimationDelay : 1f));
    }

    public void SetData(List<PBArenaGrabFightMessage.RewardArr> sweepReward)
    {
        this.rewards = sweepReward;
        this.RefreshUI();
        this.needsRefreshUIAfterFrame = 3;
    }

}
