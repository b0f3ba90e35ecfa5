/*
 * Shows one red envelope entry by its sender's name and, on click, asks the server to open it.
 * Only a successful response hands the packet to the RedPacketGetFrame and opens it, and the list
 * frame is refreshed only while it is open.
 */
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2;
using rpc;
using config;

public class RedPacketItem : MonoBehaviour
{
	public view.PBViewRedEnvelopForPlayer Packet;

	public UILabel Name;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void InitPacketItem()
	{
		// Packet must be assigned before this call; with a null Packet the label keeps its old
		// text.
		if (this.Packet != null)
		{
			this.Name.text = this.Packet.senderName;
		}
	}

	public void OnClick()
	{
		HttpItemSender.SendRedEnvelopeGetRequset(this.Packet.id, delegate(PBBaseMessage msgReq, PBBaseMessage msgRsp)
		{
			if (msgRsp.redEnvelopeForPlayerOpen.commonResponse.success)
			{
				// The packet is set on the frame before Active, so the frame has it when it opens.
				LittleEmpire2.GameLogic.UI.RedPacketGetFrame.Instance.Packet = this.Packet;
				LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.RedPacketGetFrame);
				if (LittleEmpire2.App.Game.GUIFrameMgr.IsActive(GUIFrameID.RedPacketlistFrame))
				{
					LittleEmpire2.GameLogic.UI.RedPacketlistFrame.Instance.Refresh();
				}
			}
		});
	}

	private void Awake()
	{
		XDataRedPacketItem component = base.GetComponent<XDataRedPacketItem>();
		if (component != null)
		{
			base.enabled = component.enabled;
			this.Name = component.Name;
			return;
		}
	}
}
