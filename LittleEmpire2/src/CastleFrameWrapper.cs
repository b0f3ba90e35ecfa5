/*
 * Fills the castle view's four scrollable grids (heroes, soldiers, research and items) by cloning
 * a template row for each entry. Each clone is parented under its grid and asked by message to set
 * itself up. Each clone is kept in a dictionary under its hero or id, and CastleObjsClear walks
 * those dictionaries to destroy the rows. Awake takes prefab references and three of the
 * dictionaries from an XData twin component. ReturnWarrior opens a confirm dialog whose answers
 * close frames through the GUI frame manager.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using userconfigs;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using view;

/// <summary>
/// Castle view that lists heroes, soldiers, research and items, each in its own scrollable grid.
/// </summary>
public class CastleFrameWrapper : MonoBehaviour
{

    public GameObject Desc;
    /// <summary>
    /// Heroes are keyed by the view object reference. The same hero added twice makes Add throw.
    /// </summary>
    public Dictionary<PBViewHero, GameObject> HeroObjs = new Dictionary<PBViewHero, GameObject>();
    /// <summary>
    /// These three are keyed by id, so adding the same id twice makes Dictionary.Add throw. Awake
    /// may replace them with the XData component's dictionaries.
    /// </summary>
    public Dictionary<int, GameObject> SoldierObjs = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ScienceObjs = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ItemObjs = new Dictionary<int, GameObject>();

    /// <summary>
    /// Each grid must carry a UIGrid. For heroes and soldiers, the grid's parent must also carry a
    /// UIScrollView, or the Add methods throw on a null component.
    /// </summary>
    public GameObject GridHero;
    public GameObject GridSoldier;
    public GameObject GridScience;
    public GameObject GridItem;

    /// <summary>
    /// These are the templates cloned for each row. Every clone is activated, so the template
    /// itself may stay hidden.
    /// </summary>
    public GameObject CastleHero;
    public GameObject CastleSoldier;
    public GameObject CastleScience;
    public GameObject CastleItem;

    public GameObject ReturnWarriorButton;

    void Start()
    {
    }

    /// <summary>
    /// The confirm button closes both the dialog and the page layer. Cancel closes only the dialog.
    /// </summary>
    void ReturnWarrior()
    {
        // The dialog gets its texts from localized keys, and ReturnWarriorConfirm and
        // CancelConfirm are passed as its two answers.
        UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1141"), false, string.Empty, string.Empty, string.Empty, string.Empty, MultilanguageMgr.GetMutiText("text_173"), MultilanguageMgr.GetMutiText("text_98"), string.Empty, null, this.ReturnWarriorConfirm, this.CancelConfirm);
    }

    public void ReturnWarriorConfirm()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CastleFrame, false);
    }

    public void CancelConfirm()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CommonDialogFrame, false);
    }


    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each dictionary is cleared even when empty. Destroy is deferred, so the objects stay under
    /// the grids until the end of the frame.
    /// </summary>
    private void CastleObjsClear()
    {
        if (this.HeroObjs.Count != 0)
        {
            foreach (var o in this.HeroObjs.Values)
            {
                // Destroying only marks the objects, so the dictionary is not changed during the
                // loop. Clear empties it afterwards.
                Destroy(o);
            }
        }

        this.HeroObjs.Clear();

        if (this.SoldierObjs.Count != 0)
        {
            foreach (var o in this.SoldierObjs.Values)
            {
                Destroy(o);
            }
        }

        this.SoldierObjs.Clear();

        if (this.ScienceObjs.Count != 0)
        {
            foreach (var o in this.ScienceObjs.Values)
            {
                Destroy(o);
            }
        }

        this.ScienceObjs.Clear();

        if (this.ItemObjs.Count != 0)
        {
            foreach (var o in this.ItemObjs.Values)
            {
                Destroy(o);
            }
        }

        this.ItemObjs.Clear();
    }

    private void AddHeroObjs(PBViewHero Hero)
    {
        GameObject go = GameObject.Instantiate(this.CastleHero) as GameObject;
        go.SetActive(true);
        // Assigning parent this way keeps the world transform, so local position and scale are
        // reset next. That way the grid, not the template, decides placement and size.
        go.transform.parent = this.GridHero.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        // The row sets itself up through a message. A prefab without the handler stays blank and
        // no error is raised.
        go.SendMessage("InitCastleHero", Hero, SendMessageOptions.DontRequireReceiver);

        UIGrid grid = GridHero.GetComponent<UIGrid>();
        // repositionNow makes the UIGrid lay out its children again on its next update, so the new
        // row, placed at zero, is moved into its slot.
        grid.repositionNow = true;

        // Add runs after the clone is already parented. A duplicate hero throws here and leaves
        // that clone in the grid but outside HeroObjs, where CastleObjsClear does not reach it.
        this.HeroObjs.Add(Hero, go);

        UIScrollView sv = GridHero.transform.parent.gameObject.GetComponent<UIScrollView>();
        // ResetPosition moves the scroll view back to its start, so the list shows from its first
        // row after each addition.
        sv.ResetPosition();
    }

    private void AddSoldierObjs(int SoldierId)
    {
        GameObject go = GameObject.Instantiate(this.CastleSoldier) as GameObject;
        go.SetActive(true);
        go.transform.parent = this.GridSoldier.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        go.SendMessage("InitCastleSoldier", SoldierId, SendMessageOptions.DontRequireReceiver);

        UIGrid grid = GridSoldier.GetComponent<UIGrid>();
        grid.repositionNow = true;

        this.SoldierObjs.Add(SoldierId, go);

        UIScrollView sv = GridSoldier.transform.parent.gameObject.GetComponent<UIScrollView>();
        sv.ResetPosition();
    }

    /// <summary>
    /// Unlike heroes and soldiers, this does not reset the scroll position.
    /// </summary>
    private void AddScienceObjs(int ScienceId)
    {
        // Science rows follow the same steps as hero rows but skip the scroll view lookup, so
        // GridScience needs no UIScrollView parent.
        GameObject go = GameObject.Instantiate(this.CastleScience) as GameObject;
        go.SetActive(true);
        go.transform.parent = this.GridScience.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        go.SendMessage("InitCastleScience", ScienceId, SendMessageOptions.DontRequireReceiver);

        UIGrid grid = GridScience.GetComponent<UIGrid>();
        grid.repositionNow = true;

        this.ScienceObjs.Add(ScienceId, go);
    }

    private void AddItemObjs(int ItemId)
    {
        GameObject go = GameObject.Instantiate(this.CastleItem) as GameObject;
        go.SetActive(true);
        go.transform.parent = this.GridItem.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        go.SendMessage("InitCastleItem", ItemId, SendMessageOptions.DontRequireReceiver);

        UIGrid grid = GridItem.GetComponent<UIGrid>();
        grid.repositionNow = true;

        this.ItemObjs.Add(ItemId, go);
    }

    // Use this for initialization
    void Awake()
    {
        XDataCastleFrameWrapper iXData = this.GetComponent<XDataCastleFrameWrapper>();

        if (iXData != null)
        {
            // The twin's enabled flag is carried over, so a disabled XData component leaves this
            // one disabled too.
            this.enabled = iXData.enabled;
            {
                this.Desc = iXData.Desc;

                // These assignments share the twin's dictionary objects rather than copying their
                // entries. HeroObjs is not assigned and keeps the dictionary created with the
                // field.
                this.SoldierObjs = iXData.SoldierObjs;
                this.ScienceObjs = iXData.ScienceObjs;
                this.ItemObjs = iXData.ItemObjs;

                this.GridHero = iXData.GridHero;
                this.GridSoldier = iXData.GridSoldier;
                this.GridScience = iXData.GridScience;
                this.GridItem = iXData.GridItem;

                this.CastleHero = iXData.CastleHero;
                this.CastleSoldier = iXData.CastleSoldier;
                this.CastleScience = iXData.CastleScience;
                this.CastleItem = iXData.CastleItem;

                this.ReturnWarriorButton = iXData.ReturnWarriorButton;
            }
        }
    }



}
