/*
 * Scales Frm from a ScaleController that is fed the pressed state each frame. Whenever the
 * controller's Update returns true, it sends an upward GUI message named UpgradeEquip from this
 * object, with no receiver required. A drag resets the controller and clears the press. Awake
 * copies Frm and the enabled flag from an XDataEquipUpgradeButtonAnim when one is present.
 */
using Assets.Scripts.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class EquipUpgradeButtonAnim : MonoBehaviour
{
    public GameObject Frm;
    private bool pressing;
    private readonly Vector3 OriginScale = new Vector3(1, 1, 1);
    private readonly ScaleController scaleController = new
        ScaleController(0.95f, 1.05f, 0.3f, 0.05f, 0.5f, 0.5f, 2f);

    private void Update()
    {
        if (scaleController.Update(Time.deltaTime, pressing))
        {
            LittleEmpire2.App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(gameObject, "UpgradeEquip", null, SendMessageOptions.DontRequireReceiver));
        }
        Frm.transform.localScale = OriginScale * scaleController.Scale;
    }

    private void OnPress(bool pressing)
    {
        this.pressing = pressing;
    }

    private void OnDrag(Vector2 delta)
    {
        scaleController.Reset();
        pressing = false;
    }
    private void Awake()
    {
        var buttonAnim = GetComponent<XDataEquipUpgradeButtonAnim>();
        if (buttonAnim != null)
        {
            enabled = buttonAnim.enabled;
            Frm = buttonAnim.Frm;
        }
    }
}
