/*
 * Shows four formation list panels for qualities 6, 5, 4 and 3, each driven by its own toggle.
 * Start subscribes every toggle to Refresh and rebuilds the bag list, and Refresh redraws each
 * panel whose toggle is on.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;

public class FightAtlasListFrameFrameWrapper : MonoBehaviour
{
    public UIToggle Toggle1st;
    public UIToggle Toggle2nd;
    public UIToggle Toggle3rd;
    public UIToggle Toggle4th;
    public GameObject GoPanel1st;
    public GameObject GoPanel2nd;
    public GameObject GoPanel3rd;
    public GameObject GoPanel4th;
    public GameObject GoPanel1stIndictor;
    public GameObject GoPanel2ndIndictor;
    public GameObject GoPanel3rdIndictor;
    public GameObject GoPanel4thIndictor;

    /// <summary>
    /// When an XDataFightAtlasListFrameFrameWrapper is present, its enabled state and all its
    /// references replace the ones on this component.
    /// </summary>
    void Awake()
    {
        XDataFightAtlasListFrameFrameWrapper comp = GetComponent<XDataFightAtlasListFrameFrameWrapper>();
        if (comp != null)
        {        
            this.enabled = comp.enabled;
            this.Toggle1st = comp.Toggle1st;
            this.Toggle2nd = comp.Toggle2nd;
            this.Toggle3rd = comp.Toggle3rd;
            this.Toggle4th = comp.Toggle4th;
            this.GoPanel1st = comp.GoPanel1st;
            this.GoPanel2nd = comp.GoPanel2nd;
            this.GoPanel3rd = comp.GoPanel3rd;
            this.GoPanel4th = comp.GoPanel4th;
            this.GoPanel1stIndictor = comp.GoPanel1stIndictor;
            this.GoPanel2ndIndictor = comp.GoPanel2ndIndictor;
            this.GoPanel3rdIndictor = comp.GoPanel3rdIndictor;
            this.GoPanel4thIndictor = comp.GoPanel4thIndictor;
        }
    }

    void Start()
    {
        // onChange fires whenever a toggle changes state, but Refresh only redraws panels whose
        // toggle is on.
        EventDelegate.Add(Toggle1st.onChange, () => { Refresh(); });
        EventDelegate.Add(Toggle2nd.onChange, () => { Refresh(); });
        EventDelegate.Add(Toggle3rd.onChange, () => { Refresh(); });
        EventDelegate.Add(Toggle4th.onChange, () => { Refresh(); });

        DataSysItem itemSys = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem);
        // The bag list is rebuilt once when the frame starts, before any toggle change calls
        // Refresh.
        itemSys.ReBuildBagList();
    }

    public void Refresh()
    {
        // Each check is separate, so if several toggles are on, each of their panels is refreshed:
        // the first toggle shows quality 6, then 5, 4 and 3.
        if (Toggle1st.value)
        {
            GoPanel1st.GetComponent<FightAtlasListPanel>().RefreshByQuality(6);
            // Marking the UIPanel dirty makes it redraw the rebuilt list contents.
            GoPanel1st.GetComponent<UIPanel>().SetDirty();
        }
        if (Toggle2nd.value)
        {
            GoPanel2nd.GetComponent<FightAtlasListPanel>().RefreshByQuality(5);
            GoPanel2nd.GetComponent<UIPanel>().SetDirty();
        }
        if (Toggle3rd.value)
        {
            GoPanel3rd.GetComponent<FightAtlasListPanel>().RefreshByQuality(4);
            GoPanel3rd.GetComponent<UIPanel>().SetDirty();
        }
        if (Toggle4th.value)
        {
            GoPanel4th.GetComponent<FightAtlasListPanel>().RefreshByQuality(3);
            GoPanel4th.GetComponent<UIPanel>().SetDirty();
        }
    }

    public void RefreshIndictor()
    {
    }
}
