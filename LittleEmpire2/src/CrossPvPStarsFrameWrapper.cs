/*
 * Shows the hall list. Refresh requests it over HTTP and, on success, replaces every child of
 * GridCtl with one initialized clone of GoPrefab per hall entry, then repositions the grid. On
 * failure it shows a plain "Error" toast.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;
using rpc;
using UnityEngine;
public class CrossPvPStarsFrameWrapper : MonoBehaviour
{
    public UIGrid GridCtl;
    public GameObject GoPrefab;
    private void Awake()
    {
        XDataCrossPvPStarsFrameWrapper dataholder = GetComponent<XDataCrossPvPStarsFrameWrapper>();
        if (dataholder != null)
        {
            this.enabled = dataholder.enabled;
            GridCtl = dataholder.GridCtl;
            GoPrefab = dataholder.GoPrefab;
        }
    }

    void OnCloseCrossPvpStars()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrossPvPStarsFrame);
    }

    public void Refresh()
    {
        HttpCrossPvpSender.SendPBForwardBattleHallMessage(
        (msgReq, msgRsp) =>{
            // Old entries are removed first so repeated refreshes do not stack rows.
            GridCtl.gameObject.RemoveAllChildren();

            for (int i = 0; i < msgRsp.forwardBattleHall.response.hall.Count; i++)
            {
                var go = NGUITools.AddChild(GridCtl.gameObject, GoPrefab);
                go.SetActive(true);

                // The member component is reached through the XData holder on the same clone.
                var member = go.GetComponent<XDataCrossPVPHallMemberDataModel>().GetComponent<CrossPVPHallMemberDataModel>();
                member.InitUI(msgRsp.forwardBattleHall.response.hall[i]);
            }

            // repositionNow makes the grid lay out the new children.
            GridCtl.repositionNow = true;
        }, 
        (errReq, errRsp) =>{
            LittleEmpire2.GameLogic.UI.UICommon.ShowToast("Error", 0.0f);
        });
    }
}
