/*
 * Tags a grid slot with an index. Awake copies the index and enabled state from a sibling
 * XDataRecruitLotteryItem, Start removes the first child's collider and UIButton, and
 * SendClickMessage reports the index upward.
 */
using UnityEngine;
using config;
using LittleEmpire2;

public class RecruitLotteryItem: MonoBehaviour
{
    public int index;

    public void Start()
    {
        // With no children, nothing is removed.
        if (transform.childCount > 0)
        {
            Collider collider = transform.GetChild(0).GetComponent<Collider>();
            if (collider != null)
                GameObject.Destroy(collider);
            UIButton btn = transform.GetChild(0).GetComponent<UIButton>();
            if (btn != null)
                GameObject.Destroy(btn);
        }
        
    }

    public void SendClickMessage()
    {
        // Each ancestor component with an OnClickGridItem method receives the slot index.
        SendMessageUpwards("OnClickGridItem", index);
    }

    void Awake()
    {
        var comobj = GetComponent<XDataRecruitLotteryItem>();
        if(comobj != null)
        {
            enabled = comobj.enabled;
            index = comobj.index;
        }
    }
}
