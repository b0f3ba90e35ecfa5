/*
 * Shows a buff icon with its remaining count and a description panel that repeats that count. The
 * panel opens on press and closes two seconds after release through a named Invoke. A new press
 * cancels the pending close, so the panel stays open for as long as it is held again.
 */
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;

public class CrusadeBuffItem : MonoBehaviour
{
    public UISprite buffIcon;
    public UILabel buffLeftNumInIcon;
    public GameObject descObject;
    public UILabel desc;
    public UILabel leftNumInDesc;

    void Start()
    {
        descObject.SetActive(false);
    }

    /// <summary>
    /// NGUI sends OnPress true on touch down and false on release. Both Invoke and CancelInvoke
    /// refer to HideDescObject by its name string, so renaming that method breaks both calls.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (isDown)
        {
            descObject.SetActive(true);
            CancelInvoke("HideDescObject");
        }
        else
        {
            Invoke("HideDescObject", 2f);
        }
    }

    private void RefreshBuffIcon()
    {
        buffIcon.gameObject.SetActive(false);
        buffIcon.gameObject.SetActive(true);
    }


    private void HideDescObject()
    {
        descObject.SetActive(false);
    }

    public void RefreshBuffItem(string icon, int leftNum, string des)
    {
        buffIcon.spriteName = icon;
        buffLeftNumInIcon.text = leftNum.ToString();
        desc.text = des;
        leftNumInDesc.text = leftNum.ToString();
    }

    void Awake()
    {
        XDataCrusadeBuffItem xDate = GetComponent<XDataCrusadeBuffItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.buffIcon = xDate.buffIcon;
            this.buffLeftNumInIcon = xDate.buffLeftNumInIcon;
            this.descObject = xDate.descObject;
            this.desc = xDate.desc;
            this.leftNumInDesc = xDate.leftNumInDesc;
        }
    }
}
