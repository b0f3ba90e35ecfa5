/*
 * Base of mail and report items: it holds the fields they share and maps them to and from a
 * dictionary of JSON values. ToJsonObject writes each property under its own name, with enums as
 * ints, and FromJsonObject reads the same keys back, so the two must change together. Both are
 * virtual so that subclasses can extend them. MailCollection picks the subclass from the Category
 * key before it calls FromJsonObject.
 */
using Assets.Scripts.Base.Util;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    /// <summary>
    /// What mails and reports share: the server's id and status flag, the category and type that
    /// MailFactory decodes, and the folder marks; saved through ToJsonObject and FromJsonObject.
    /// </summary>
    public abstract class BaseItem : IJsonItem
    {
        protected BaseItem(long ID, long flag)
        {
            this.ID = ID;
            this.Flag = flag;
            // The strings and the list start empty rather than null, and FromJsonObject keeps this
            // by falling back to empty values.
            this.TitleID = string.Empty;
            this.ContentID = string.Empty;
            this.TitleParameters = new List<string>();
        }

        public long ID { get; set; }

        public long Flag { get; set; }

        public MailCategory Category { get; set; }

        public MailType Type { get; set; }

        /// <summary>
        /// Text ids of the title and the content, and where their parameters split.
        /// </summary>
        public string TitleID { get; set; }

        public List<string> TitleParameters { get; set; }

        public int TitleSeperateIndex { get; set; }

        public string ContentID { get; set; }

        public int ContentSeperateIndex { get; set; }

        public bool IsRead { get; set; }

        public bool IsFavorite { get; set; }

        public bool IsRemovedFromSourceFolder { get; set; }

        public virtual object ToJsonObject()
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["ID"] = ID as object;
            obj["Flag"] = Flag as object;
            // Enums are stored as their int values, so renumbering MailCategory or MailType
            // changes how saved items read back.
            obj["Category"] = (int)Category as object;
            obj["Type"] = (int)Type as object;
            obj["TitleID"] = TitleID as object;
            obj["TitleParameters"] = TitleParameters as object;
            obj["TitleSeperateIndex"] = TitleSeperateIndex as object;
            obj["ContentID"] = ContentID as object;
            obj["ContentSeperateIndex"] = ContentSeperateIndex as object;
            obj["IsRead"] = IsRead as object;
            obj["IsFavorite"] = IsFavorite as object;
            obj["IsRemovedFromSourceFolder"] = IsRemovedFromSourceFolder as object;
            return obj;
        }

        public virtual void FromJsonObject(object obj)
        {
            // The argument must be a Dictionary<string, object>; anything else throws an
            // InvalidCastException.
            Dictionary<string, object> _obj = (Dictionary<string, object>)obj;
            ID = JSONUtils.TryGetLong(_obj, "ID");
            Flag = JSONUtils.TryGetLong(_obj, "Flag");
            Category = (MailCategory)JSONUtils.TryGet<int>(_obj, "Category");
            Type = (MailType)JSONUtils.TryGet<int>(_obj, "Type");
            // When the read yields null, the field falls back to an empty string, keeping the
            // constructor's non-null rule.
            TitleID = JSONUtils.TryGet<string>(_obj, "TitleID") ?? string.Empty;
            List<object> titleParameters = JSONUtils.TryGet<List<object>>(_obj, "TitleParameters");
            // Elements are converted with as, so an element that is not a string becomes null in
            // the list rather than throwing; a missing list becomes empty.
            TitleParameters = titleParameters != null ? titleParameters.ConvertAll(e => e as string) : new List<string>();
            TitleSeperateIndex = JSONUtils.TryGet<int>(_obj, "TitleSeperateIndex");
            ContentID = JSONUtils.TryGet<string>(_obj, "ContentID") ?? string.Empty;
            ContentSeperateIndex = JSONUtils.TryGet<int>(_obj, "ContentSeperateIndex");
            IsRead = JSONUtils.TryGet<bool>(_obj, "IsRead");
            IsFavorite = JSONUtils.TryGet<bool>(_obj, "IsFavorite");
            IsRemovedFromSourceFolder = JSONUtils.TryGet<bool>(_obj, "IsRemovedFromSourceFolder");
        }
    }
}
