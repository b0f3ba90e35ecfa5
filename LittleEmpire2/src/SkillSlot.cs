/*
 * Skill slot button. SetLocked stores the zero-based position and lock state and swaps the Lock
 * and Add markers. A click on a locked slot shows the open-star requirement; otherwise
 * OnEmptyClick receives the position. Awake copies references from a sibling XDataSkillSlot.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using System;
using UnityEngine;

public class SkillSlot : MonoBehaviour
{
    public System.Action<int> OnEmptyClick;
    public GameObject Lock;
    public GameObject Desc;
    public GameObject Add;

    private bool locked;
    private int position;

    // Use this for initialization
    void Start()
    {

    }

    public void SetLocked(int idx, bool flag)
    {
        position = idx;
        this.locked = flag;
        Lock.SetActive(flag);
        Add.SetActive(!flag);
    }

    void OnClick()
    {
        if (locked)
        {
            // The star lookup takes a one-based slot number, hence position + 1.
            int openStar = App.Game.DataSysMgr.DataSysUser.GetMainCharSlotOpenStar(position + 1);
            string tempstr = MultilanguageMgr.GetMutiText("text_363");
            UICommon.ShowToast(string.Format(tempstr, " + " + openStar));
        }
        else if (this.OnEmptyClick != null)
        {
            this.OnEmptyClick(position);
        }
    }

    private void Awake()
    {
        XDataSkillSlot navigation = base.GetComponent<XDataSkillSlot>();
        if (navigation != null)
        {
            this.enabled = navigation.enabled;
            this.Lock = navigation.Lock;
            this.Desc = navigation.Desc;
            this.Add = navigation.Add;
        }
    }
}
