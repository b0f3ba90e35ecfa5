/*
 * Fills a settings panel from the user data system. It sets check sprites for the music, sound and
 * send flags, a mark for the image quality level, the account email once registration is finished,
 * the current language name, and an on/off label for each notification check. Awake first copies
 * the widget references from the XDataSettingFrameWrapper on the same object and sizes the shared
 * notification flag list, so Start and later refreshes can read them. Clicking a notification
 * button flips its flag and redraws every notification row.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
	public class SettingFrameWrapper : MonoBehaviour 
	{
		public UITable TabCtl;

		public UILabel Mail;
		public UISprite MusicOpen;
		public UISprite MusicClose;
		public UISprite SoundOpen;
		public UISprite SoundClose;
		public UISprite SendOpen;
		public UISprite SendClose;

		public UISprite HighIcon;
		public UISprite MidIcon;
		public UISprite LowIcon;
		
		public GameObject BtnGameCenter;
		public GameObject GoUserRegister;
		
		/// <summary>
		/// Static, so the notification flags outlive any single frame instance and are filled only
		/// once, by the first Awake that finds the list empty; entry i belongs to button i and
		/// check object i.
		/// </summary>
		static List<bool> Settings = new List<bool>();
		
		public XDataSettingFrameWrapper BaseType;
		
		void Start()
		{
			BaseType.LanguageSettingGroup.SetActive(false);
		}
		
		/// <summary>
		/// Each on/off pair shows the check sprite on exactly one side and empties the other sprite
		/// name; music and sound also set the parent label to one of two text keys.
		/// </summary>
		void SetSettingInfo()
		{
			DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
			bool musicopen = du.Music;
			bool soundopen = du.Sound;
			bool isSend = du.Send;
			SetQuality(du.ImageQuality);
			
			if(musicopen)
			{
				MusicOpen.spriteName = "ui_panel_icon_check1";
				MusicClose.spriteName = string.Empty;
				MusicOpen.parent.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_253");		
			}
			else
			{
				MusicOpen.spriteName = string.Empty;
				MusicClose.spriteName = "ui_panel_icon_check1";	
				MusicOpen.parent.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_254");		
			}
			
			if(soundopen)
			{
				SoundOpen.spriteName = "ui_panel_icon_check1";
				SoundClose.spriteName = string.Empty;
				SoundOpen.parent.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_253");		
			}
			else
			{
				SoundOpen.spriteName = string.Empty;
				SoundClose.spriteName = "ui_panel_icon_check1";
				SoundOpen.parent.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_254");		
			}
			if(isSend)
			{
				SendOpen.spriteName = "ui_panel_icon_check1";
				SendClose.spriteName = string.Empty;
			}
			else
			{
				SendOpen.spriteName = string.Empty;
				SendClose.spriteName = "ui_panel_icon_check1";
			}
			if(du.ViewUser.userInfo.reg_finished)
			{
				Mail.text = du.ViewUser.userInfo.email;
			}
			else
			{
				// Without a finished registration the whole email row, which is the label's
				// parent, is hidden rather than left blank.
				Mail.transform.parent.gameObject.SetActive(false);
			}

			BaseType.CurrentLanguageLabel.text = MultilanguageMgr.GetLanguageName(MultilanguageMgr.CurrentLanguageID);

			RefreshNotificationData();
		}
		
		/// <summary>
		/// All three marks are cleared first, so a value outside 0 to 2 leaves none shown; for
		/// example, 1 marks only MidIcon.
		/// </summary>
		void SetQuality(int quality)
		{
			HighIcon.spriteName = string.Empty;
			MidIcon.spriteName = string.Empty;
			LowIcon.spriteName = string.Empty;
			
			switch(quality)
			{
			case 0:
				LowIcon.spriteName = "icon_ok";
				break;
			case 1:
				MidIcon.spriteName = "icon_ok";
				break;
			case 2:
				HighIcon.spriteName = "icon_ok";
				break;
			}
		}

		void RefreshNotificationData()
		{
			// Loops over the check objects but indexes Settings, so Settings must hold at least
			// NotificationCheckObjs.Length entries; Awake sizes it from NotificationCheckButtons.
			for(int i=0; i<BaseType.NotificationCheckObjs.Length; i++)
			{
				BaseType.NotificationCheckObjs[i].SetActive(Settings[i]);
				string str = string.Empty;
				if(Settings[i])
				{
					str = MultilanguageMgr.GetMutiText("text_253");
				}
				else
				{
					str = MultilanguageMgr.GetMutiText("text_254");
				}
				BaseType.NotificationCheckObjs[i].transform.parent.GetComponent<UILabel>().text = str;
			}
		}

		/// <summary>
		/// UIButton.current is the NGUI button raising the click; its index in
		/// NotificationCheckButtons selects the flag to flip, and a click from a button not in the
		/// array changes nothing.
		/// </summary>
		public void OnNotificationCheckButton()
		{
			for(int i=0; i<BaseType.NotificationCheckButtons.Length; i++)
			{	
				if(BaseType.NotificationCheckButtons[i] == UIButton.current.gameObject)
				{
					Settings[i] = !Settings[i];
					RefreshNotificationData();
					break;
				}
			}
		}

		public void OnChangeLanguageButton()
		{
			App.Game.GUIFrameMgr.Active((int)GUIFrameID.LanguageSelectionFrame);
		}

		void Awake()
		{
			BaseType = GetComponent<XDataSettingFrameWrapper>();
			
			if(BaseType != null)
			{
				this.enabled = BaseType.enabled;
				this.TabCtl = BaseType.TabCtl;	

				this.Mail = BaseType.Mail;
				this.MusicOpen = BaseType.MusicOpen;
				this.MusicClose = BaseType.MusicClose;
				this.SoundOpen = BaseType.SoundOpen;
				this.SoundClose = BaseType.SoundClose;
				this.SendOpen = BaseType.SendOpen;
				this.SendClose = BaseType.SendClose;
                this.HighIcon = BaseType.HighIcon;
                this.MidIcon = BaseType.MidIcon;
                this.LowIcon = BaseType.LowIcon;
				this.BtnGameCenter = BaseType.BtnGameCenter;
				
				this.GoUserRegister = BaseType.GoUserRegister;
			}

			// The count check keeps a second instance from appending another set of flags to the
			// static list; all new flags start false.
			if(Settings.Count <= 0)
			{
				for(int i=0; i<BaseType.NotificationCheckButtons.Length; i++)
				{	
					Settings.Add(false);
				}
			}
		}
	}
}
