/*
 * Turns a PBViewMailTransferContent protobuf message into a MailItem or a ReportItem. CreateMail
 * decodes transferType: the low four bits plus one give the MailCategory, and the bits above them
 * give the MailType, which InitBaseItemSection stores on the item. Mail categories go to
 * CreateNormalMail, which copies title, sender, content, send time and attachments, then fills
 * content parameters by MailType. Report categories go to CreateReport, which maps attacker and
 * defender to self and opponent and reads battle, reward and result values from keyed data
 * entries. Optional fields missing from the message get fixed defaults instead of being left
 * unset.
 */
using LittleEmpire2.Base.Util;
using System;
using System.Collections.Generic;
using view;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    /// <summary>
    /// MailFactory class.
    /// </summary>
    public static class MailFactory
    {
        /// <summary>
        /// Create a Mail item data from PBViewMailTransferContent.
        /// </summary>
        /// <param name="protobufContent">protobufContent.</param>
        /// <returns>
        /// Mail item data.
        /// </returns>
        public static BaseItem CreateMail(PBViewMailTransferContent protobufContent)
        {
            int transferType = protobufContent.transferType;
            // Example: transferType 0x23 (35) gives (35 & 0xF) + 1 = 4 as the category here, and
            // 35 >> 4 = 2 as the MailType in InitBaseItemSection; a low nibble of 0 maps to
            // category value 1.
            MailCategory category = (MailCategory)((transferType & 0xF) + 1);
            BaseItem item = null;
            if (category.IsMail())
            {
                item = CreateNormalMail(protobufContent);
            }
            else if (category.IsReport())
            {
                item = CreateReport(category, protobufContent);
            }

            // Null is returned when the category is neither a mail nor a report category, so
            // callers must handle a null result.
            return item;
        }

        /// <summary>
        /// Initializes the base item section.
        /// </summary>
        /// <param name="baseItem">Base item.</param>
        /// <param name="protobufContent">Protobuf content.</param>
        private static void InitBaseItemSection(BaseItem baseItem, PBViewMailTransferContent protobufContent)
        {
            // Uses the same category decoding as CreateMail, so both item kinds agree; the type
            // takes every bit above the low four.
            baseItem.Category = (MailCategory)((protobufContent.transferType & 0xF) + 1);
            baseItem.Type = (MailType)(protobufContent.transferType >> 4);
        }

        /// <summary>
        /// Create a normal Mail item data from PBViewMailTransferContent.
        /// </summary>
        /// <param name="protobufContent">protobufContent.</param>
        /// <returns>
        /// Normal Mail item data.
        /// </returns>
        private static BaseItem CreateNormalMail(PBViewMailTransferContent protobufContent)
        {
            // The protobuf status is passed as the item flag, and MailItem.HasAttachment reads its
            // lowest bit.
            MailItem item = new MailItem(protobufContent.id, protobufContent.status);

            // Init base item section.
            InitBaseItemSection(item, protobufContent);

            // Process title.
            item.Title = protobufContent.titleSpecified ? protobufContent.title : string.Empty;
            // Unspecified title and content ids become empty strings, which makes
            // MailItem.DisplayTitle and DisplayContent fall back to the raw Title and Content.
            item.TitleID = protobufContent.titleIdSpecified ? protobufContent.titleId : string.Empty;

            // Process sender.
            if (null != protobufContent.sender)
            {
                // With a null sender the constructor values stay (empty name, SenderID -1,
                // SenderAvatarID at its default); with a sender present, an unspecified id or icon
                // becomes -1.
                item.Sender = protobufContent.sender.nameSpecified ? protobufContent.sender.name : string.Empty;
                item.SenderID = protobufContent.sender.idSpecified ? protobufContent.sender.id : -1;
                item.SenderAvatarID = protobufContent.sender.iconSpecified ? protobufContent.sender.icon : -1;
            }

            // Process content.
            item.Content = protobufContent.contentSpecified ? protobufContent.content : string.Empty;
            item.ContentID = protobufContent.contentIdSpecified ? protobufContent.contentId : string.Empty;

            // Process send time.
            item.SendTime = SysUtil.ServerLongToDateTime(protobufContent.sendtime / 1000);

            // Each property entry becomes one attachment; an unspecified count is taken as 1 and
            // an unspecified level as 0, so an entry carrying only a type yields (type, 1, 0).
            for (int i = 0; i < protobufContent.property.Count; ++i)
            {
                MailItem.AttachmentItemStruct reward;
                reward.Type = protobufContent.property[i].type;
                reward.Count = protobufContent.property[i].countSpecified
                    ? protobufContent.property[i].count : 1;
                reward.Level = protobufContent.property[i].levelSpecified
                    ? protobufContent.property[i].level : 0;
                item.Attachments.Add(reward);
            }

            // Content parameters are filled only for the arena, alliance-war and Pattern types;
            // any other type leaves the list empty.
            switch (item.Type)
            {
                // Parameters are the value under data key 21 plus one (a stored 0 becomes "1"),
                // then counts from the reward list of the key 15 entry. The key 21 and key 15
                // entries and a reward of type 98000009 are indexed directly, so the message must
                // contain them or the list indexer throws; types 98000003 and 98000001 are
                // optional.
                case MailType.ArenaRankReward:
                    //  content parameters = [rank, coin, soul, wood]
                    item.ContentParameters.Add((protobufContent.data[protobufContent.data.FindIndex(e => e.key == 21)].valueInt + 1).ToString());
                    var rewards = protobufContent.data[protobufContent.data.FindIndex(s => s.key == 15)].reward;
                    item.ContentParameters.Add(rewards[rewards.FindIndex(e => e.type == 98000009)].count.ToString());

                    // Each optional reward is added only when found, so the list ends with two,
                    // three or four entries; MailItem.DisplayContent uses the third and fourth
                    // only when all four exist, so with just one of them present both show as "0".
                    int index = rewards.FindIndex(e => e.type == 98000003);
                    if (index >= 0 && index < rewards.Count)
                    {
                        item.ContentParameters.Add(rewards[index].count.ToString());
                    }

                    index = rewards.FindIndex(e => e.type == 98000001);
                    if (index >= 0 && index < rewards.Count)
                    {
                        item.ContentParameters.Add(rewards[index].count.ToString());
                    }

                    break;

                // Win and draw read integer values under keys 27 and 28, turned into strings that
                // MailItem.DisplayContent places at {0} and {1}; both keys must be present.
                case MailType.AllianceWarWin:
                case MailType.AllianceWarDraw:

                    // content params = [MyRank, TargetName]
                    item.ContentParameters.Add(protobufContent.data[protobufContent.data.FindIndex(e => e.key == 27)].valueInt.ToString());
                    item.ContentParameters.Add(protobufContent.data[protobufContent.data.FindIndex(e => e.key == 28)].valueInt.ToString());
                    break;
                // Same two-parameter layout as win and draw, but read from keys 29 and 30.
                case MailType.AllianceWarBalance:

                    // content params = [MyRank, TargetName]
                    item.ContentParameters.Add(protobufContent.data[protobufContent.data.FindIndex(e => e.key == 29)].valueInt.ToString());
                    item.ContentParameters.Add(protobufContent.data[protobufContent.data.FindIndex(e => e.key == 30)].valueInt.ToString());
                    break;
                // Pattern mail brings ready-made title and content parameter lists with their
                // separator indexes, which MailItem passes to MultilanguageMgr.Format.
                case MailType.Pattern:
                    // Common model.
                    item.TitleParameters.AddRange(protobufContent.titleParams);
                    item.TitleSeperateIndex = protobufContent.titleSeperateIndex;
                    item.ContentParameters.AddRange(protobufContent.contentParams);
                    item.ContentSeperateIndex = protobufContent.contentSeperateIndex;
                    break;
                default:
                    break;
            }

            return item;
        }

        /// <summary>
        /// Create a report item data from PBViewMailTransferContent.
        /// </summary>
        /// <param name="category">Mail category.</param>
        /// <param name="protobufContent">protobufContent.</param>
        /// <returns>
        /// Report item data.
        /// </returns>
        private static BaseItem CreateReport(MailCategory category, PBViewMailTransferContent protobufContent)
        {
            ReportItem item = new ReportItem(protobufContent.id, protobufContent.status);

            // Init base item section.
            InitBaseItemSection(item, protobufContent);

            // An AttackReport is seen from the attacker's side; every other report category,
            // DefenceReport included, takes the defender as self and the attacker as opponent.
            PBViewUserSimple userSelf = category == MailCategory.AttackReport
                ? protobufContent.attackUser : protobufContent.defenceUser;
            PBViewUserSimple userOppo = category == MailCategory.AttackReport
                ? protobufContent.defenceUser : protobufContent.attackUser;

            // A missing self user leaves the self fields untouched; unspecified fields of a
            // present user become empty or 0, unlike normal mail, which uses -1 for missing ids.
            if (null != userSelf)
            {
                item.SelfUserName = userSelf.nameSpecified ? userSelf.name : string.Empty;
                item.SelfUserLevel = userSelf.levelSpecified ? userSelf.level : 0;
                item.SelfIconID = userSelf.iconSpecified ? userSelf.icon : 0;
                item.SelfUserID = userSelf.idSpecified ? userSelf.id : 0;
            }

            // Battle details are read only when an opponent exists; otherwise the opponent name
            // becomes a placeholder and keys 11, 12, 13, 16 and 20 are not read.
            if (null != userOppo)
            {
                item.OppoUserName = userOppo.nameSpecified ? userOppo.name : string.Empty;
                item.OppoUserLevel = userOppo.levelSpecified ? userOppo.level : 0;
                item.OppoIconID = userOppo.iconSpecified ? userOppo.icon : 0;
                item.OppoUserID = userOppo.idSpecified ? userOppo.id : 0;

                // A repeated key overwrites the scalar fields, while repeated 12 or 13 entries
                // append more rewards to their lists.
                foreach (var data in protobufContent.data)
                {
                    if (data.key == 11)
                    {
                        // Integer lists are stored as strings through SysUtil.IntListToString, and
                        // the ReportItem list properties turn them back with StringToIntList.
                        item.leftWarriorDead = SysUtil.IntListToString(data.summary.leftWarriorDead);
                        item.leftWin = data.summary.leftWin;
                        item.rightWarriorDead = SysUtil.IntListToString(data.summary.rightWarriorDead);

                        item.SelfPowerRank = data.playback.leftPowerRankSpecified ? data.playback.leftPowerRank : 0;
                        item.OppoPowerRank = data.playback.rightPowerRankSpecified ? data.playback.rightPowerRank : 0;

                        item.configVersionId = data.playback.configVersionId;
                        item.leftArmyData = SysUtil.IntListToString(data.playback.leftArmyData);
                        item.manipulationsData = SysUtil.IntListToString(data.playback.manipulationsData);
                        item.mode = data.playback.mode;
                        item.randomSeed = data.playback.randomSeed;
                        item.rightArmyData = SysUtil.IntListToString(data.playback.rightArmyData);
                        item.versionId = data.playback.versionId;
                    }
                    else if (data.key == 12)
                    {
                        // Battle reward.
                        foreach (var reward in data.reward)
                        {
                            ReportItem.ReportReward addReward;
                            addReward.count = reward.count;
                            addReward.level = reward.level;
                            addReward.type = reward.type;
                            item.BattleRewards.Add(addReward);
                        }
                    }
                    else if (data.key == 13)
                    {
                        // Loot reward.
                        foreach (var reward in data.reward)
                        {
                            ReportItem.ReportReward addReward;
                            addReward.count = reward.count;
                            addReward.level = reward.level;
                            addReward.type = reward.type;
                            item.LootRewards.Add(addReward);
                        }
                    }
                    else if (data.key == 20)
                    {
                        item.heroNotInBattle = SysUtil.IntListToString(data.valueIntArray);
                    }
                    else if (data.key == 16)
                    {
                        item.GrabFragment = data.valueInt;
                    }
                }
            }
            else
            {
                // ReportItem.Title later inserts this literal name into the localized title text.
                item.OppoUserName = "<Adventure Enemy>";
            }

            // Process content.
            item.TitleID = protobufContent.titleId;

            // Process send time.
            item.BattleTime = SysUtil.ServerLongToDateTime(protobufContent.sendtime / 1000);

            foreach (var data in protobufContent.data)
            {
                if (data.key == 11)
                {
                    // leftWin is from the left side's view, and XOR with DefenceReport flips it
                    // for defence reports; leftWin true gives IsWin true in an attack report and
                    // false in a defence report.
                    item.IsWin = data.summary.leftWin ^ (category == MailCategory.DefenceReport);
                }
                else if (data.key == 19)
                {
                    // Only the arena score checks valueIntSpecified and falls back to 0; rank
                    // change and sex take valueInt as is.
                    item.ArenaScore = data.valueIntSpecified ? data.valueInt : 0;
                }
                else if (data.key == 17)
                {
                    item.RankChange = data.valueInt;
                }
                else if (data.key == 31)
                {
                    item.UserSex = data.valueInt;
                }
                else if (data.key == 15)
                {
                    // Clearing first means that if key 15 appears more than once, only the last
                    // entry's rewards remain, unlike keys 12 and 13, whose rewards accumulate.
                    item.Rewards.Clear();
                    foreach (var reward in data.reward)
                    {
                        ReportItem.ReportReward addReward;
                        addReward.count = reward.count;
                        addReward.level = reward.level;
                        addReward.type = reward.type;
                        item.Rewards.Add(addReward);
                    }
                }
            }

            return item;
        }
    }
}
