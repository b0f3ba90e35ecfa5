/*
 * When clicked, rebuilds a battle from the stored report and hands it to
 * Battle3DState.FlyToReport. It builds a summary with each side's dead warriors and the win flag,
 * a flat reward list, and playback data holding the seed, mode, versions, army data and
 * manipulation data. The results travel through static members of BattleResultFrame, which this
 * method fills before the call. Item is set from outside, by BattleReportListItem.SetData.
 */
using System.Collections.Generic;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.FrameAssistantScript.Mail
{
    public class BattleReportDetailButton : MonoBehaviour
    {
        public ReportItem Item;

        void OnClick()
        {
            // Without an assigned report, the click does nothing.
            if (Item != null)
            {
                view.PBBattleSummaryMessage summary = new view.PBBattleSummaryMessage();
                summary.leftWarriorDead.AddRange(Item.leftWarriorDead.StringToIntList());
                summary.leftWin = Item.leftWin;
                summary.rightWarriorDead.AddRange(Item.rightWarriorDead.StringToIntList());
                BattleResultFrame.Summary = summary;
                // The static reward list is cleared, then rewards are stored flat as type, count,
                // level triples, battle rewards before loot rewards; two rewards give six entries.
                BattleResultFrame.rewards.Clear();
                foreach (var reward in Item.BattleRewards)
                {
                    BattleResultFrame.rewards.Add(reward.type);
                    BattleResultFrame.rewards.Add(reward.count);
                    BattleResultFrame.rewards.Add(reward.level);
                }
                foreach (var reward in Item.LootRewards)
                {
                    BattleResultFrame.rewards.Add(reward.type);
                    BattleResultFrame.rewards.Add(reward.count);
                    BattleResultFrame.rewards.Add(reward.level);
                }
                // Army and manipulation data are kept in the report as strings and expanded into
                // int lists with StringToIntList.
                VALRORIO.Data.PlaybackData playback = new VALRORIO.Data.PlaybackData(); //pb
                playback.configVersionId = Item.configVersionId;
                playback.leftArmyData.AddRange(Item.leftArmyData.StringToIntList());
                playback.manipulationsData.AddRange(Item.manipulationsData.StringToIntList());
                playback.mode = Item.mode;
                playback.randomSeed = Item.randomSeed;
                playback.rightArmyData.AddRange(Item.rightArmyData.StringToIntList());
                playback.versionId = Item.versionId;
                // Hero level-ups and carried heroes are cleared, so entries left in these static
                // lists by an earlier fill are not shown with this report.
                BattleResultFrame.heroLevelUps.Clear();
                BattleResultFrame.carriedHeros.Clear();
                Battle3DState.FlyToReport(playback, null, null, true);
            }
        }

        void Awake()
        {
            var xData = GetComponent<XDataBattleReportDetailButton>();
            if (xData != null)
            {
                enabled = xData.enabled;
            }
        }
    }

}
