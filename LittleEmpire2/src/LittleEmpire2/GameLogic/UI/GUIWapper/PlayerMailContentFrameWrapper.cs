/*
 * Fills a mail detail panel from one MailItem. SetData stores the item and calls RefreshUI, which
 * copies the sender, content, formatted send time and avatar into the bound widgets and sets icon
 * alphas. When an XDataPlayerMailContentFrameWrapper sits on the same object, Awake takes the
 * widget references and enabled state from it, so SetData has to run after Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.Storage.Data.Mail.v0;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
	public class PlayerMailContentFrameWrapper : MonoBehaviour
	{
		public UILabel TitleLabel;
		public UILabel SenderLabel;
		public UILabel ContentLabel;
		public UILabel DateTimeLabel;
		public UISprite AvatarSprite;
		public UISprite FavoriteIcon;
		public UISprite VisitIcon;
		public GameObject ReplyButtonObj;
		
		private MailItem mailItem;
		
		public void SetData(MailItem mailItem)
		{
			// The item is kept so that RefreshUI can be called again later and redraw from the
			// same mail.
			this.mailItem = mailItem;
			RefreshUI();
		}
		
		public void RefreshUI()
		{
			SenderLabel.text = mailItem.Sender;
			
			ContentLabel.text = mailItem.Content;
			
			DateTimeLabel.text = SysUtil.ToStandardDateTimeString(mailItem.SendTime);
			
			AvatarSprite.spriteName = UIUtils.GetUserIcon(mailItem.SenderAvatarID);
			
			// A favorite mail draws FavoriteIcon at half alpha (0.5), and any other mail draws it
			// at full alpha (1).
			FavoriteIcon.alpha = mailItem.IsFavorite ? 0.5f : 1f;
			
			// An AllianceNormal mail dims both the reply button sprite and VisitIcon to 0.5; every
			// other type shows them at 1.
			float deletableAlpha = (mailItem.Type == MailType.AllianceNormal ? 0.5f : 1f);
			
			ReplyButtonObj.GetComponent<UISprite>().alpha = deletableAlpha;
			VisitIcon.alpha = deletableAlpha;
		}
		
		private void Awake() {
			XDataPlayerMailContentFrameWrapper Wrapper = GetComponent<XDataPlayerMailContentFrameWrapper>();
			if (Wrapper != null) {
				enabled = Wrapper.enabled;
				TitleLabel = Wrapper.TitleLabel;
				SenderLabel = Wrapper.SenderLabel;
				ContentLabel = Wrapper.ContentLabel;
				DateTimeLabel = Wrapper.DateTimeLabel;
				AvatarSprite = Wrapper.AvatarSprite;
				FavoriteIcon = Wrapper.FavoriteIcon;
				VisitIcon = Wrapper.VisitIcon;
				ReplyButtonObj = Wrapper.ReplyButtonObj;
			}
		}
	}
}
