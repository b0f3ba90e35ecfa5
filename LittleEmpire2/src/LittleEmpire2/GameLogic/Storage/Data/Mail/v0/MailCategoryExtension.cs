namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
	public static class MailCategoryExtension
	{
		/// <summary>
		/// Attack and defence reports are reports; the other categories are mails.
		/// </summary>
		public static bool IsReport(this MailCategory category)
		{
			return category == MailCategory.AttackReport || category == MailCategory.DefenceReport;
		}

		/// <summary>
		/// System and player mails are mails.
		/// </summary>
		public static bool IsMail(this MailCategory category)
		{
			return category == MailCategory.SystemMail || category == MailCategory.PlayerMail;
		}
	}
}
