/*
 * Fills the red packet popup from RedPacketGetFrame.Instance. A player packet shows its mojo count
 * and a description ending with its wishes. An alliance packet hides the description and shows
 * GetMojo, falling back to the packet's own mojo when GetMojo is 0. If both packets are set, the
 * alliance branch runs last and its values win. OnGot closes the frame.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;


   public class RedPacketGetFrameWrapper : MonoBehaviour
    {

        public UILabel MoneyNum;
        public UILabel Desc;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void InitRedPacketGetFrame()
        {
            if (RedPacketGetFrame.Instance.Packet != null)
            {
                MoneyNum.text = RedPacketGetFrame.Instance.Packet.mojoCount.ToString();
                Desc.gameObject.SetActive(true);
                Desc.text = MultilanguageMgr.GetMutiText("text_2148") + RedPacketGetFrame.Instance.Packet.wishes;
            }
            if (RedPacketGetFrame.Instance.AlliancePacket != null)
            {
                Desc.gameObject.SetActive(false);
                if (RedPacketGetFrame.Instance.GetMojo != 0)
                {
                    MoneyNum.text = RedPacketGetFrame.Instance.GetMojo.ToString();
                }
                else
                {
                    MoneyNum.text = RedPacketGetFrame.Instance.AlliancePacket.mojo.ToString();
                }
            }
        }

        void OnGot()
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.RedPacketGetFrame, false);
        }

        void Awake()
        {
			var dataScript = this.GetComponent<XDataRedPacketGetFrameWrapper>();
            if (dataScript != null)
			{
				this.enabled = dataScript.enabled;
				MoneyNum = dataScript.MoneyNum;
				Desc = dataScript.Desc;
			}
        }
    }
