using System.Collections.Generic;
using Assets.Scripts.Base.Util;

namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
	/// <summary>
	/// A player's stored mails and reports, saved as a JSON list of their JSON objects; each is
	/// read back as a report or a mail by its category.
	/// </summary>
	public class MailCollection
	{
		public List<BaseItem> Items = new List<BaseItem>();

		public object ToJsonObject()
		{
			List<object> list = new List<object>();
			foreach (BaseItem item in Items)
			{
				list.Add(item.ToJsonObject());
			}
			return list;
		}

		public void FromJsonObject(object obj)
		{
			Items.Clear();
			foreach (object itemObj in (List<object>)obj)
			{
				MailCategory category = (MailCategory)JSONUtils.TryGet<int>((Dictionary<string, object>)itemObj, "Category");
				BaseItem item = category.IsReport() ? (BaseItem)new ReportItem() : new MailItem();
				item.FromJsonObject(itemObj);
				Items.Add(item);
			}
		}

		public override string ToString()
		{
			return string.Format("[v0.MailCollection] {0} item(s)", Items.Count);
		}
	}
}
