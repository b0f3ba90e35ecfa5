/*
 * Holds references to a newbie gift's title label, lottery item and effect object, taken in Awake
 * from an XDataNewbieGift on the same object when one exists.
 */
using UnityEngine;

public class NewbieGift : MonoBehaviour
{
    public UILabel     LabTitle;

    public GameObject   GoLotteryItem;
  
    public GameObject   GoEffect;

    void Awake()
    {
        XDataNewbieGift unit = this.gameObject.GetComponent<XDataNewbieGift>();

        if(unit != null)
        {
            enabled         = unit.enabled;
            
            LabTitle        = unit.LabTitle;
            GoLotteryItem   = unit.GoLotteryItem;
            GoEffect        = unit.GoEffect;
        }
    }
}
