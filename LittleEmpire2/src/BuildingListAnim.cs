/*
 * Slides Frm up into place on enable: it starts 100 units low and rises 200 units per clock delta
 * until it passes its original spot, then snaps there, and OnDisable puts it back.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

public class BuildingListAnim : MonoBehaviour
{
    public GameObject Frm;

    private Vector3 Pos;
    private Vector3 OriPos;
	// Use this for initialization
	void Start ()
	{

	}

    void OnEnable()
    {
        OriPos = Frm.transform.localPosition;
        Pos = OriPos;
        Pos.y -= 100.0f;
        Frm.transform.localPosition = Pos;
    }

    void OnDisable()
    {
        Frm.transform.localPosition = OriPos;
    }
	
	// Update is called once per frame
	void Update ()
	{
	    if (Pos.y > OriPos.y)
	    {
            Frm.transform.localPosition = OriPos;
	    }
	    else
	    {
	        Pos.y += App.Clock.DeltaTimeSec * 200;
            Frm.transform.localPosition = Pos;
	    }
	}

    /// <summary>
    /// Awake runs before OnEnable, so settings copied from an XDataBuildingListAnim component,
    /// including the enabled flag, are in place before Frm is read.
    /// </summary>
    void Awake()
    {
        XDataBuildingListAnim Data = gameObject.GetComponent<XDataBuildingListAnim>();
        if(Data!=null)
        {
            this.enabled = Data.enabled;
            Frm = Data.Frm;
        }
    }
}
