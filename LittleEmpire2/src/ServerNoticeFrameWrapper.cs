/*
 * Shows a server notice by writing the title and decoded content from
 * ServerNoticeFrame.Instance.notis into two labels and laying out the table again. On close it
 * clears the stored notices only for internal notifications, then deactivates the frame.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using rpc;
using view;

public class ServerNoticeFrameWrapper : MonoBehaviour 
{

	public UITable TableNotice;
	public UIScrollView ScrollView;
	public UILabel LabTitle;
	public UILabel LabContent;
	
	
	public ServerNoticeFrameWrapper()
	{
		
	}
	
	void InitUI()
	{
		// Each pass overwrites the same two labels, so only the last notification's text stays;
		// with an empty list the labels keep their previous text.
		foreach(PBViewNotification noti in ServerNoticeFrame.Instance.notis)
		{
			LabTitle.text = noti.title;
			LabContent.text = StringExtension.DecodeSlashChar(noti.content);
		}
		LabContent.autoResizeBoxCollider = true;
		LabContent.SetDirty();
		TableNotice.Reposition();
		
		// Marks the content label dirty again after each drag so NGUI rebuilds it at its scrolled
		// position.
		this.ScrollView.onDragFinished = delegate {
			
			this.LabContent.SetDirty();
		};
	}
	
	public void CloseUI()
	{
		if(ServerNoticeFrame.Instance.isInternalNotify)
		{
			ServerNoticeFrame.Instance.Clean();
		}
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ServerNoticeFrame);
	}
	
	void Awake()
	{
		XDataServerNoticeFrameWrapper dataWrapper = GetComponent<XDataServerNoticeFrameWrapper>();
		
		if (dataWrapper != null)
		{
			this.enabled = dataWrapper.enabled;
			this.TableNotice = dataWrapper.TableNotice;
			this.ScrollView = dataWrapper.ScrollView;
			this.LabTitle = dataWrapper.LabTitle;
			this.LabContent= dataWrapper.LabContent;
		}
	}
}
