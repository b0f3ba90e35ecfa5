/*
 * Remembers an item type and level from Init and opens that item's tips on click. Before Init is
 * called, both values are zero.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;

public class QuickShowItemInfo : MonoBehaviour
{
    private int type;
    private int level;
    public void Init(int Gid, int Level)
    {
        type = Gid;
        level = Level;
    }

    void OnClick()
    {
        UIUtils.OnIconClickShowTips(type, level, false, 0, 0);
    }
}
