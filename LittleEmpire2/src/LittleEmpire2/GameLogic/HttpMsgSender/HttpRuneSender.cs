/*
 * Sends equip-rune requests with the chosen rune IDs. Both overloads first drop non-positive IDs
 * from the caller's own list and then copy the rest into runeGid. The first overload also
 * refreshes the rune data system and rune-related frames. The second leaves response handling to
 * the caller.
 */
namespace LittleEmpire2.GameLogic.HttpMsgSender
{
    using LittleEmpire2.GameLogic.DataSystem;
    using LittleEmpire2.GameLogic.Network.Http;
    using LittleEmpire2.GameLogic.UI;
    using rpc;
    using System;
    using System.Collections.Generic;

    public class HttpRuneSender
    {
        public static void SendRuneChooseMessage(List<int> runeList)
        {
            // RemoveAll edits the caller's list in place. For example, [3, 0, -1, 7] becomes [3,
            // 7] both in the request and for the caller.
            runeList.RemoveAll(e => (e <= 0));
            PBEquipRuneMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipRuneMessage>();
            message.request.runeGid.AddRange(runeList);
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_EQUIP_RUNE;
            pBBase.equipRune = message;
            // Data system 0x130 is refreshed before sending and again inside the response
            // callback. After the response, frame 0x146 is closed, and FightHeroPrepareFrame
            // refreshes its selected runes only if frame 0xf4 is active.
            DataSysRune dataRune = App.Game.DataSysMgr.GetDataSys(0x130) as DataSysRune;
            dataRune.RefreshCarruedRuneByViewUser();
            App.HttpManager.SendMessage(pBBase, new HttpCallback(delegate (PBBaseMessage req, PBBaseMessage resp) {
                dataRune.RefreshCarruedRuneByViewUser();
                App.Game.GUIFrameMgr.DeActive(0x146, false);
                if (App.Game.GUIFrameMgr.IsActive(0xf4))
                {
                    FightHeroPrepareFrame.Instance.CallWapperFunction("RefreshSelectedRunes", null);
                }
            }, true));
        }

        /// <summary>
        /// This overload does no filtering beyond the non-positive IDs and no UI refresh. The
        /// callback and the true flag go straight to SendMessage.
        /// </summary>
        public static void SendRuneChooseMessage(List<int> runeList, Action<PBBaseMessage, PBBaseMessage> callback)
        {
            runeList.RemoveAll(e => (e <= 0));
            PBEquipRuneMessage message = HttpMessageBuilder.Instance.BuildCommonMessage<PBEquipRuneMessage>();
            message.request.runeGid.AddRange(runeList);
            PBBaseMessage pBBase = new PBBaseMessage();
            pBBase.action = PBBaseMessage.Action.PB_EQUIP_RUNE;
            pBBase.equipRune = message;
            App.HttpManager.SendMessage(pBBase, callback, true);
        }
    }
}
