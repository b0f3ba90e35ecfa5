namespace LittleEmpire2.GameLogic.Storage.Data.Mail.v0
{
    /// <summary>
    /// Keeps the one mail that was being written when its screen closed, for the player and the
    /// receiver it was for, in the player's preferences.
    /// </summary>
    public class MailCacheManager
    {
        private const string Key = "MailCompose";
        private static MailCacheManager instance = new MailCacheManager();

        public static MailCacheManager Instance
        {
            get { return instance; }
        }

        public class ComposeInfo
        {
            public long UserID;
            public long ReceiverID;
            public string Title;
            public string Content;
        }

        /// <summary>
        /// The mail kept for this player and receiver, or null.
        /// </summary>
        public ComposeInfo TryLoadMail(long userID, long receiverID)
        {
            ComposeInfo info = StateStorage.LoadData<ComposeInfo>(Key);
            return info != null && info.UserID == userID && info.ReceiverID == receiverID ? info : null;
        }

        public void StoreMail(long userID, long receiverID, string title, string content)
        {
            StateStorage.SaveData(Key, new ComposeInfo { UserID = userID, ReceiverID = receiverID, Title = title, Content = content });
        }

        public void ClearCache()
        {
            StateStorage.ClearData(Key);
        }
    }
}
