/*
 * Holds one mail message on top of BaseItem: sender, title, body, send time, content parameters
 * and reward attachments, with HasAttachment read from bit 0 of the item flag. ToJsonObject and
 * FromJsonObject write and read these fields under fixed keys in a Dictionary<string, object>,
 * each calling the BaseItem version first and storing SendTime as ticks. DisplayTitle and
 * DisplayContent choose the text shown: when TitleID or ContentID is set, certain MailTypes use
 * localized text from MultilanguageMgr filled with the stored parameters, otherwise the raw Title
 * or Content is used. The nested AttachmentItemStruct serializes the same way and converts to
 * PBViewReward.
 */
using Assets.Scripts.Base.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using view;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    /// <summary>
    /// MailItem class.
    /// </summary>
    public class MailItem : BaseItem, IUpgradable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MailItem"/> class.
        /// </summary>
        /// <param name="ID">ID.</param>
        /// <param name="flag">flag.</param>
        public MailItem(long ID, long flag)
            : base(ID, flag)
        {
            // Starting values match what MailFactory uses for absent data, SenderID -1 and empty
            // strings; the lists are created here so MailFactory can add to them right away.
            this.SenderID = -1;
            this.Sender = string.Empty;
            this.Title = string.Empty;
            this.SendTime = default(DateTime);
            this.Content = string.Empty;
            this.ContentParameters = new List<string>();
            this.Attachments = new List<AttachmentItemStruct>();
        }
        /// <summary>
        /// Delegates with ID 0 and flag 0.
        /// </summary>
        public MailItem()
            : this(0, 0)
        {
        }

        #region public interface

        /// <summary>
        /// Sender of mail.
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// ID of sender.
        /// </summary>
        public long SenderID { get; set; }

        /// <summary>
        /// ID of sender avatar.
        /// </summary>
        public int SenderAvatarID { get; set; }

        /// <summary>
        /// Title of mail.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Parameters of content.
        /// </summary>
        public List<string> ContentParameters { get; set; }

        /// <summary>
        /// Attachments of mail.
        /// </summary>
        public List<AttachmentItemStruct> Attachments { get; set; }

        /// <summary>
        /// Mail send time.
        /// </summary>
        public DateTime SendTime { get; set; }

        /// <summary>
        /// Content of mail.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// State of attachments.
        /// </summary>
        public bool HasAttachment
        {
            get
            {
                // Tests only bit 0: a flag of 5 (binary 101) reports an attachment, 4 (binary 100)
                // does not.
                return (Flag & 1L) != 0;
            }
        }

        /// <summary>
        /// Convert this object to json object.
        /// </summary>
        /// <returns>
        /// Json object
        /// </returns>
        public override object ToJsonObject()
        {
            // The base result is cast to Dictionary<string, object>, so BaseItem.ToJsonObject must
            // return one; the keys written below are the ones FromJsonObject reads.
            Dictionary<string, object> obj = (Dictionary<string, object>)base.ToJsonObject();

            obj["Sender"] = Sender as object;
            obj["SenderID"] = SenderID as object;
            obj["SenderAvatarID"] = SenderAvatarID as object;
            obj["Title"] = Title as object;
            obj["ContentParameters"] = ContentParameters as object;
            obj["Attachments"] = Attachments as object;
            // Stored as a long tick count and rebuilt with new DateTime(ticks), which keeps full
            // precision but gives DateTimeKind.Unspecified.
            obj["SendTime"] = SendTime.Ticks as object;
            obj["Content"] = Content as object;

            return obj;
        }

        /// <summary>
        /// Init this object from json object.
        /// </summary>
        /// <param name="obj">Json object.</param>
        public override void FromJsonObject(object obj)
        {
            // Base fields are restored first; obj must be a Dictionary<string, object> or the cast
            // throws InvalidCastException.
            base.FromJsonObject(obj);

            Dictionary<string, object> _obj = (Dictionary<string, object>)obj;
            Sender = JSONUtils.TryGet<string>(_obj, "Sender");
            SenderID = JSONUtils.TryGetLong(_obj, "SenderID");
            SenderAvatarID = JSONUtils.TryGet<int>(_obj, "SenderAvatarID");
            Title = JSONUtils.TryGet<string>(_obj, "Title");
            // Elements are converted with as string, so any non-string element becomes null
            // instead of throwing.
            ContentParameters = JSONUtils.TryGet<List<object>>(_obj, "ContentParameters").ConvertAll(e => e as string);
            Attachments = JSONUtils.TryGet<List<object>>(_obj, "Attachments").ConvertAll(e =>
                {
                    // The struct is filled through a local variable and then returned; as a value
                    // type, calling FromJsonObject on a temporary copy would lose the values.
                    AttachmentItemStruct ret = new AttachmentItemStruct();
                    ret.FromJsonObject(e);
                    return ret;
                });
            SendTime = new DateTime(JSONUtils.TryGetLong(_obj, "SendTime"));
            Content = JSONUtils.TryGet<string>(_obj, "Content");
        }

        /// <summary>
        /// Get title of display.
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                // The default title.
                string titleValue = Title;

                // Without a TitleID the raw Title is returned; with one, types not listed in the
                // switch still keep Title.
                if (!string.IsNullOrEmpty(TitleID))
                {
                    // Mail title with mutiText.
                    switch (Type)
                    {
                        case MailType.ArenaRankReward:
                        case MailType.LoopReward:
                        case MailType.AllianceWarWin:
                        case MailType.AllianceWarDraw:
                        case MailType.AllianceWarBalance:
                            titleValue = MultilanguageMgr.GetMutiText(TitleID);
                            break;
                        // Pattern titles with parameters go through MultilanguageMgr.Format with
                        // TitleSeperateIndex; an empty parameter list falls back to the plain
                        // localized text.
                        case MailType.Pattern:
                            if (TitleParameters.Count > 0)
                            {
                                titleValue = MultilanguageMgr.Format(TitleID, TitleParameters.ToArray(), TitleSeperateIndex);
                            }
                            else
                            {
                                titleValue = MultilanguageMgr.GetMutiText(TitleID);
                            }
                            break;
                    }
                }

                return titleValue;
            }
        }

        /// <summary>
        /// Get content of display.
        /// </summary>
        public string DisplayContent
        {
            get
            {
                // The default content.
                string contentValue = Content;

                if (!string.IsNullOrEmpty(ContentID))
                {
                    // Fetched before the switch for the arena case; the Pattern and LoopReward
                    // cases do not use this value.
                    string mutiText = MultilanguageMgr.GetMutiText(ContentID);

                    // Mail content with mutiText.
                    switch (Type)
                    {
                        case MailType.Pattern:
                            contentValue = MultilanguageMgr.Format(ContentID, ContentParameters.ToArray(), ContentSeperateIndex);
                            break;

                        // Needs at least two parameters; the third and fourth are used only when
                        // four exist. Example: ["3", "500"] fills {0} to {3} with 3, 500, 0, 0,
                        // and three parameters also give 0 and 0.
                        case MailType.ArenaRankReward:
                            string soul = "0";
                            string wood = "0";
                            if (ContentParameters.Count >= 4)
                            {
                                soul = ContentParameters[2];
                                wood = ContentParameters[3];
                            }
                            contentValue = String.Format(mutiText, ContentParameters[0], ContentParameters[1], soul, wood);
                            break;

                        // Expects two parameters, which MailFactory adds from keys 27 and 28 or 29
                        // and 30, placed at {0} and {1}.
                        case MailType.AllianceWarWin:
                        case MailType.AllianceWarDraw:
                        case MailType.AllianceWarBalance:

                            mutiText = MultilanguageMgr.GetMutiText(ContentID);

                            contentValue = String.Format(mutiText, ContentParameters[0], ContentParameters[1]);
                            break;

                        // LoopReward ignores parameters and shows the localized text unchanged.
                        case MailType.LoopReward:
                            contentValue = MultilanguageMgr.GetMutiText(ContentID);
                            break;
                    }
                }

                return contentValue;
            }
        }

        /// <summary>
        /// Init data from pre-version.
        /// </summary>
        /// <param name="preObj">pre-version item data.</param>
        public void InitFromPreviousVersion(object preObj)
        {
        }

        /// <summary>
        /// Convert this obj to string.
        /// </summary>
        /// <returns>
        /// String.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[MailItem] id: {0}, sender: {1}, title: {2}", this.ID, this.Sender, this.Title);
        }

        #endregion

        /// <summary>
        /// AttachmentItemStruct struct.
        /// </summary>
        public struct AttachmentItemStruct : IJsonItem
        {
            /// <summary>
            /// MailFactory fills these with Count 1 and Level 0 when the protobuf leaves them
            /// unspecified.
            /// </summary>
            public int Type;
            public int Count;
            public int Level;

            /// <summary>
            /// Convert to PBViewReward.
            /// </summary>
            /// <returns>
            /// PBViewReward.
            /// </returns>
            public PBViewReward ToViewReward()
            {
                PBViewReward reward = new PBViewReward();
                reward.type = this.Type;
                reward.count = this.Count;
                reward.level = this.Level;

                return reward;
            }

            /// <summary>
            /// Convert this object to json object.
            /// </summary>
            /// <returns>
            /// Json object
            /// </returns>
            public object ToJsonObject()
            {
                // These key names must match the ones FromJsonObject reads below.
                Dictionary<string, object> obj = new Dictionary<string, object>();
                obj["Type"] = Type as object;
                obj["Count"] = Count as object;
                obj["Level"] = Level as object;
                return obj;
            }

            /// <summary>
            /// Init this object from json object.
            /// </summary>
            /// <param name="obj">Json object.</param>
            public void FromJsonObject(object obj)
            {
                Dictionary<string, object> _obj = (Dictionary<string, object>)obj;
                Type = JSONUtils.TryGet<int>(_obj, "Type");
                Count = JSONUtils.TryGet<int>(_obj, "Count");
                Level = JSONUtils.TryGet<int>(_obj, "Level");
            }
        }
    }
}
