/*
 * Gives a button press feedback. While the button is pressed, a ScaleController updated every
 * frame drives the uniform scale of Frm. A drag resets the controller and cancels the press. Awake
 * takes Frm and the enabled flag from an XDataEquipRefineButtonAnim on the same object when one
 * exists.
 */
using Assets.Scripts.GameLogic.UI.Utils;
using UnityEngine;

public class EquipRefineButtonAnim : MonoBehaviour
{
    public GameObject Frm;
    private bool pressing;
    private readonly Vector3 OriginScale = new Vector3(1, 1, 1);
    private readonly ScaleController scaleController = new
        ScaleController(0.95f, 1.05f, 0.3f, 0.05f, 0.5f, 0.5f, 2f);

    private void Awake()
    {
        var buttonAnim = GetComponent<XDataEquipRefineButtonAnim>();
        if (buttonAnim != null)
        {
            enabled = buttonAnim.enabled;
            Frm = buttonAnim.Frm;
        }
    }

    private void Update()
    {
        if (scaleController.Update(Time.deltaTime, pressing))
        {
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
}
