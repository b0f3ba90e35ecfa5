/*
 * Press-to-scale feedback for a soldier grid item that also sends the item to the recruitment
 * frame. OnPress filters presses: a locked item never sets the pressed state, and neither does
 * frame 342 being active with no empty space, which also shows a toast. Each frame the
 * ScaleController scales Frm. When its Update returns true and frame 342 is active with space, an
 * unlocked item's Info is sent as a SoldierItemMsg. Otherwise a press that is still held shows the
 * toast and is released.
 */
using Assets.Scripts.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class GridItemAnim : MonoBehaviour
{
    public GameObject Frm;
    private bool pressing;
    private readonly UnityEngine.Vector3 OriginScale = new UnityEngine.Vector3(1, 1, 1);
    private readonly ScaleController scaleController = new
        ScaleController(0.95f, 1.05f, 0.3f, 0.05f, 0.5f, 0.5f, 2f);

    private void Update()
    {
        if (scaleController.Update(UnityEngine.Time.deltaTime, pressing))
        {
            // Frm must carry a SoldierItem here, whereas OnPress checks this GameObject's own
            // component and skips the lock test when that component is absent.
            if (App.Game.GUIFrameMgr.IsActive(342) && SoldierRecruitmentFrame.Instance.GetEmptySpace() > 0)
            {
                if (!Frm.GetComponent<SoldierItem>().Info.IsLock)
                {
                    SoldierItemMsg msgData = new SoldierItemMsg("SoldierItemMsg");
                    msgData.Info = Frm.GetComponent<SoldierItem>().Info;
                    App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msgData);
                }
            }
            else if (pressing)
            {
                ShowToast();
                pressing = false;
            }
        }
        Frm.transform.localScale = OriginScale * scaleController.Scale;
    }

    private void OnPress(bool pressing)
    {
        if (gameObject.GetComponent<SoldierItem>() != null)
        {
            if (gameObject.GetComponent<SoldierItem>().Info.IsLock)
            {
                this.pressing = false;
                return;
            }
        }
        if (App.Game.GUIFrameMgr.IsActive(342) && SoldierRecruitmentFrame.Instance.GetEmptySpace() <= 0)
        {
            if (pressing)
            {
                ShowToast();
                this.pressing = false;
            }
            return;
        }
        this.pressing = pressing;
    }

    private void ShowToast()
    {
        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_185"), 0);
    }

    private void OnDrag(Vector2 delta)
    {
        scaleController.Reset();
        pressing = false;
    }

    private void Awake()
    {
        var item = GetComponent<XDataGridItemAnim>();
        if (item != null)
        {
            enabled = item.enabled;
            Frm = item.Frm;
        }
    }
}
