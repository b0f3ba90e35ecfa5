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
        }

        public long ID { get; set; }

        public long Flag { get; set; }

        public MailCategory Category { get; set; }

        public MailType Type { get; set; }

        public bool IsFavorite { get; set; }

        public bool IsRemovedFromSourceFolder { get; set; }

        public virtual object ToJsonObject()
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj["ID"] = ID as object;
            obj["Flag"] = Flag as object;
            obj["Category"] = (int)Category as object;
            obj["Type"] = (int)Type as object;
            obj["IsFavorite"] = IsFavorite as object;
            obj["IsRemovedFromSourceFolder"] = IsRemovedFromSourceFolder as object;
            return obj;
        }

        public virtual void FromJsonObject(object obj)
        {
            Dictionary<string, object> _obj = (Dictionary<string, object>)obj;
            ID = JSONUtils.TryGetLong(_obj, "ID");
            Flag = JSONUtils.TryGetLong(_obj, "Flag");
            Category = (MailCategory)JSONUtils.TryGet<int>(_obj, "Category");
            Type = (MailType)JSONUtils.TryGet<int>(_obj, "Type");
            IsFavorite = JSONUtils.TryGet<bool>(_obj, "IsFavorite");
            IsRemovedFromSourceFolder = JSONUtils.TryGet<bool>(_obj, "IsRemovedFromSourceFolder");
        }
    }
}
