using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Assets.Scripts.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;

namespace LittleEmpire2.GameLogic.Controller
{
	/// <summary>
	/// The player's mails and reports: kept in the player's mail file, brought up to date with the
	/// ids the server lists (new ones are downloaded, the others marked removed), and sorted into
	/// the folders that the mail screens show. Changed tells the screens of every change.
	/// </summary>
	public class MailController
	{
		public delegate void ChangeEventHandler(object sender, EventArgs args);

		private static MailController instance = new MailController();

		private MailCollection collection = new MailCollection();
		private string storagePath;
		private bool indicatorChecked;

		public static MailController Instance
		{
			get { return instance; }
		}

		public event ChangeEventHandler Changed;

		public List<BaseItem> AllItems
		{
			get { return collection.Items; }
		}

		public List<MailItem> SystemMailItems
		{
			get { return Mails(MailCategory.SystemMail); }
		}

		public List<MailItem> PlayerMailItems
		{
			get { return Mails(MailCategory.PlayerMail); }
		}

		public List<ReportItem> AttackReportItems
		{
			get { return Reports(MailCategory.AttackReport); }
		}

		public List<ReportItem> DefenseReportItems
		{
			get { return Reports(MailCategory.DefenceReport); }
		}

		/// <summary>
		/// The MD5 (hex) of the stored ids in ascending order, comma-separated; the server compares
		/// it with its own list to know whether to send the ids again.
		/// </summary>
		public string CurrentChecksum
		{
			get
			{
				string ids = string.Join(",", collection.Items.Select(e => e.ID).OrderBy(e => e).Select(e => e.ToString()).ToArray());
				using (MD5 md5 = MD5.Create())
				{
					byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(ids));
					return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
				}
			}
		}

		private List<MailItem> Mails(MailCategory category)
		{
			return collection.Items.Where(e => e.Category == category).OfType<MailItem>().ToList();
		}

		private List<ReportItem> Reports(MailCategory category)
		{
			return collection.Items.Where(e => e.Category == category).OfType<ReportItem>().ToList();
		}

		/// <summary>
		/// Reads the player's mail file; without one the player has no mail yet.
		/// </summary>
		public void LoadDataFromStorage(string path)
		{
			storagePath = path;
			collection = new MailCollection();
			if (File.Exists(path))
			{
				object obj = JSONUtils.Load(path);
				if (obj != null)
				{
					collection.FromJsonObject(obj);
				}
			}
			TriggerChangeEvent();
		}

		private void Save()
		{
			if (string.IsNullOrEmpty(storagePath))
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(storagePath));
			JSONUtils.Save(collection.ToJsonObject(), storagePath);
		}

		/// <summary>
		/// The ids of the mails the server holds: the stored ones it no longer lists are marked
		/// removed, and those not stored yet are downloaded.
		/// </summary>
		public void ProcessMailIDData(List<long> ids)
		{
			HashSet<long> serverIds = new HashSet<long>(ids);
			foreach (BaseItem item in collection.Items)
			{
				item.IsRemovedFromSourceFolder = !serverIds.Contains(item.ID);
			}
			HashSet<long> known = new HashSet<long>(collection.Items.Select(e => e.ID));
			List<long> missing = ids.Where(e => !known.Contains(e)).ToList();
			if (missing.Count > 0)
			{
				HttpMailSender.SendMailDownloadRequest(missing);
			}
			Save();
			TriggerChangeEvent();
		}

		/// <summary>
		/// Stores the downloaded mails, each replacing a stored one of the same id.
		/// </summary>
		public void OnDownloadMailResponse(List<BaseItem> mails)
		{
			foreach (BaseItem mail in mails)
			{
				collection.Items.RemoveAll(e => e.ID == mail.ID);
				collection.Items.Add(mail);
			}
			indicatorChecked = false;
			Save();
			TriggerChangeEvent();
		}

		public int GetUnreadSysMailCount()
		{
			return SystemMailItems.Count(e => IsUnread(e));
		}

		public int GetUnreadPlayerMailCount()
		{
			return PlayerMailItems.Count(e => IsUnread(e));
		}

		public int GetUnreadBattleReportCount()
		{
			return AttackReportItems.Count(e => IsUnread(e)) + DefenseReportItems.Count(e => IsUnread(e));
		}

		private static bool IsUnread(BaseItem item)
		{
			return !item.IsRead && !item.IsRemovedFromSourceFolder;
		}

		/// <summary>
		/// The new-mail indicator shows while anything is unread, until the player opens the mail
		/// screen.
		/// </summary>
		public bool ShouldShowIndicator()
		{
			return !indicatorChecked && collection.Items.Any(e => IsUnread(e));
		}

		public void SetIndicatorCheckedFlag(bool isChecked)
		{
			indicatorChecked = isChecked;
			TriggerChangeEvent();
		}

		public void TriggerChangeEvent()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}
}
