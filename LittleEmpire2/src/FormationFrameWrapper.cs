/*
 * Builds the formation list panel. It clears the grid, adds one item for each saved formation in
 * slots 1 to 8, may add a trailing item for the next free slot, sets both titles, and asks the
 * grid to lay itself out again. Awake may first replace the serialized references with those from
 * an XDataFormationFrameWrapper on the same object, so InitUI relies on Awake having run.
 */
using LittleEmpire2.GameLogic.UI;
using rpc;
using UnityEngine;
using LittleEmpire2;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;

public class FormationFrameWrapper : MonoBehaviour {
    public GameObject Grid;
    public GameObject FormationItem;
    public GameObject AutoButton;
    public UILabel TitleText1;
    public UILabel TitleText2;
    
    private void InitUI()
    {
        // Old items are deactivated and destroyed before new ones are added, so repeated calls
        // rebuild the list instead of appending to it.
        Radical.DeactivateChildren(Grid.transform);
        NGUITools.DestroyChildren(Grid.transform);

        int position = 0;
        // Slots are read in order and the loop stops at the first empty slot, so any later
        // formations are not shown. position ends as the count of filled slots: slots 1 to 3
        // filled gives 3.
        for (int i = 1; i <= 8; i++)
        {
            DataSysFormantion fmtSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as DataSysFormantion;
            var viewlayout = fmtSys.LoadFormation(i);
            if (viewlayout != null)
            {
                GameObject go = (GameObject)Instantiate(FormationItem);
                go.SetActive(true);

                go.transform.parent = Grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                go.GetComponent<FormationItem>().Refresh(FormationFrame.OpenType, i, viewlayout.name);
            }
            else
            {
                break;
            }
            position++;
        }
        // Only when OpenType is 0 and a slot is still free, one extra item is built with type -1
        // for the next slot number. For example, position 3 gives slot 4, and with all 8 slots
        // filled no extra item is added.
        if (FormationFrame.OpenType == 0)
        {
            if (position<8)
            {
                GameObject go = (GameObject)Instantiate(FormationItem);
                go.SetActive(true);

                go.transform.parent = Grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                go.GetComponent<FormationItem>().Refresh(-1, position + 1, string.Empty);
            }
            //改变标题
            TitleText1.text = MultilanguageMgr.GetMutiText("text_49");
            TitleText2.text = MultilanguageMgr.GetMutiText("text_49");
        }
        else
        {
            //改变标题
            TitleText1.text = MultilanguageMgr.GetMutiText("text_50");
            TitleText2.text = MultilanguageMgr.GetMutiText("text_50");
        }
       
        // Sets a flag so UIGrid repositions its children on its next update rather than at once.
        Grid.GetComponent<UIGrid>().repositionNow = true;
    }
    
    public void AutoFormation() {
        (App.Game.GameStateMgr.ActiveState as Battle3DState).AutoFormation();
    }
    private void Awake()
    {
        var u = this.GetComponent<XDataFormationFrameWrapper>();
        if (u != null)
        {
            // When the data component exists, its enabled state and references override what was
            // serialized on this component.
            this.enabled = u.enabled;
 			this.Grid = u.Grid;
 			this.FormationItem = u.FormationItem;
 			this.AutoButton = u.AutoButton;
 			this.TitleText1 = u.TitleText1;
 			this.TitleText2 = u.TitleText2;
        }
    }
}
