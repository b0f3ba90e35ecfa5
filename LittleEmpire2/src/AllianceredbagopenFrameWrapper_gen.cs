/*
 * Awake copies the UI references and the enabled flag from a sibling
 * XDataAllianceredbagopenFrameWrapper into the wrapper's public fields. Without that component,
 * the values set in the inspector stay as they are.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

    public partial class AllianceredbagopenFrameWrapper : MonoBehaviour
    {
        private void Awake()
        {
            XDataAllianceredbagopenFrameWrapper xData = GetComponent<XDataAllianceredbagopenFrameWrapper>();
            if (xData != null)
            {
                // The enabled state is copied too, so a disabled XData leaves this wrapper
                // disabled.
                this.enabled = xData.enabled;
                RedPacketMoney = xData.RedPacketMoney;
                FirstPlayerName = xData.FirstPlayerName;
                LastPlayerName = xData.LastPlayerName;
                TryTimes = xData.TryTimes;
                Cost = xData.Cost;
                CurMojo = xData.CurMojo;
                LeftTime = xData.LeftTime;
                OpenBtn = xData.OpenBtn;
                TextDesc = xData.TextDesc;
            }
        }
    }
