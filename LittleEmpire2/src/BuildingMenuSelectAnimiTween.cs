/*
 * Staggers the rise of eight menu buttons and fades in their panel each time the component is
 * enabled. OnEnable records each button's resting local position, drops it by Offset and hides the
 * panel. Update then starts one iTween value tween per button once the shared timer T passes that
 * button's start time. The tweens call the numbered OnUpdate methods by name to move each button,
 * and the numbered OnCloseFinished methods to land it. OnDisable puts everything back, so the next
 * OnEnable reads true resting positions.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;

public class BuildingMenuSelectAnimiTween : MonoBehaviour
{
    /// <summary>
    /// Fixes the sizes of the Pos, OriPos, BeginTime and done arrays; GetBtn and BeginValueTo only
    /// handle indices 0 to 7, so changing this also needs new fields, cases and callbacks.
    /// </summary>
    private const int BtnCount = 8;
    public GameObject Btn1;
    public GameObject Btn2;
    public GameObject Btn3;
    public GameObject Btn4;
    public GameObject Btn5;
    public GameObject Btn6;
    public GameObject Btn7;
    public GameObject Btn8;

    public UIPanel Panel;

    private float T = 0;
    /// <summary>
    /// Pos holds each button's current animated position and OriPos its resting one; only y changes
    /// during the tween.
    /// </summary>
    private Vector3[]Pos = new Vector3[BtnCount];
    private Vector3[] OriPos = new Vector3[BtnCount];
    private float[]BeginTime = new float[BtnCount];
    private float PosDeltaFactor = 1.1f;
    /// <summary>
    /// done[i] becomes true when button i's tween starts, so Update starts it only once per enable.
    /// </summary>
    private bool[] done = new bool[BtnCount];
    
    //最左边的往上移动的偏移量
    private float Offset = 113;
    //每过一个按钮递增
    private float Delta = 0.15f;
	// Use this for initialization
	void Start ()
	{
	    
	}

    void OnEnable()
    {
        for (int i = 0; i < BtnCount; i++)
        {
            // Start thresholds are 0, 0.15, 0.30 and so on up to 1.05 for the eighth button.
            BeginTime[i] = i*Delta;
            T = 0;
            OriPos[i] = GetBtn(i).transform.localPosition;
            Pos[i] =OriPos[i];
            // With Offset 113, a button resting at y 40 starts at y -73.
            Pos[i].y -= Offset;
            GetBtn(i).transform.localPosition = Pos[i];
            done[i] = false;
        }
        // The panel starts fully transparent and is tweened from 0 to 1 over Delta seconds through
        // OnUpdateAlpha.
        Panel.alpha = 0;
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdateAlpha", "oncomplete", "OnCloseFinishedAlpha"));     
    }

    /// <summary>
    /// Marks button i as started, then tweens its y from Pos[i].y to OriPos[i].y over Delta with an
    /// ease-out quart curve, naming the matching OnUpdate and OnCloseFinished methods as callbacks.
    /// </summary>
    private void BeginValueTo(int i)
    {
        done[i] = true;
        // The cases differ only in index and callback names, because iTween finds its callbacks by
        // method name.
        switch (i)
        {
        case 0:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[0].y, "to", OriPos[0].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate0", "oncomplete", "OnCloseFinished0"));
            break;
        case 1:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[1].y, "to", OriPos[1].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate1", "oncomplete", "OnCloseFinished1"));
            break;
        case 2:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[2].y, "to", OriPos[2].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate2", "oncomplete", "OnCloseFinished2"));
            break;
        case 3:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[3].y, "to", OriPos[3].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate3", "oncomplete", "OnCloseFinished3"));
            break;
        case 4:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[4].y, "to", OriPos[4].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate4", "oncomplete", "OnCloseFinished4"));
            break;
        case 5:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[5].y, "to", OriPos[5].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate5", "oncomplete", "OnCloseFinished5"));
            break;
        case 6:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[6].y, "to", OriPos[6].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate6", "oncomplete", "OnCloseFinished6"));
            break;
        case 7:
            iTween.ValueTo(gameObject, iTween.Hash("from", Pos[7].y, "to", OriPos[7].y, "time", Delta, "easetype", iTween.EaseType.easeOutQuart, "onupdate", "OnUpdate7", "oncomplete", "OnCloseFinished7"));
            break;
        }
    }

    /// <summary>
    /// Snaps button 0 to its exact resting position when its tween completes; the seven methods
    /// below do the same for their own index.
    /// </summary>
    private void OnCloseFinished0()
    {
        GetBtn(0).transform.localPosition = OriPos[0];
    }

    private void OnCloseFinished1()
    {
        GetBtn(1).transform.localPosition = OriPos[1];
    }

    private void OnCloseFinished2()
    {
        GetBtn(2).transform.localPosition = OriPos[2];
    }

    private void OnCloseFinished3()
    {
        GetBtn(3).transform.localPosition = OriPos[3];
    }

    private void OnCloseFinished4()
    {
        GetBtn(4).transform.localPosition = OriPos[4];
    }

    private void OnCloseFinished5()
    {
        GetBtn(5).transform.localPosition = OriPos[5];
    }

    private void OnCloseFinished6()
    {
        GetBtn(6).transform.localPosition = OriPos[6];
    }

    private void OnCloseFinished7()
    {
        GetBtn(7).transform.localPosition = OriPos[7];
    }

    private void OnUpdateAlpha(float A)
    {
        Panel.alpha = A;
    }

    /// <summary>
    /// Receives each interpolated y for button 0, writes it into Pos[0] and applies the whole
    /// vector, keeping x and z at their recorded values; the next seven methods do the same for
    /// their index.
    /// </summary>
    private void OnUpdate0(float P)
    {
        Pos[0].y = P ;
        GetBtn(0).transform.localPosition = Pos[0];
    }

    private void OnUpdate1(float P)
    {
        Pos[1].y = P;
        GetBtn(1).transform.localPosition = Pos[1];
    }

    private void OnUpdate2(float P)
    {
        Pos[2].y = P;
        GetBtn(2).transform.localPosition = Pos[2];
    }

    private void OnUpdate3(float P)
    {
        Pos[3].y = P;
        GetBtn(3).transform.localPosition = Pos[3];
    }

    private void OnUpdate4(float P)
    {
        Pos[4].y = P;
        GetBtn(4).transform.localPosition = Pos[4];
    }

    private void OnUpdate5(float P)
    {
        Pos[5].y = P;
        GetBtn(5).transform.localPosition = Pos[5];
    }

    private void OnUpdate6(float P)
    {
        Pos[6].y = P;
        GetBtn(6).transform.localPosition = Pos[6];
    }

    private void OnUpdate7(float P)
    {
        Pos[7].y = P;
        GetBtn(7).transform.localPosition = Pos[7];
    }
    /// <summary>
    /// Maps indices 0 to 7 onto Btn1 to Btn8; any other index gives null.
    /// </summary>
    private GameObject GetBtn(int i)
    {
        GameObject Btn = null;
        switch (i)
        {
            case 0:
                Btn = Btn1;
                break;
            case 1:
                Btn = Btn2;
                break;
            case 2:
                Btn = Btn3;
                break;
            case 3:
                Btn = Btn4;
                break;
            case 4:
                Btn = Btn5;
                break;
            case 5:
                Btn = Btn6;
                break;
            case 6:
                Btn = Btn7;
                break;
            case 7:
                Btn = Btn8;
                break;
        }
        return Btn;
    }

    /// <summary>
    /// Undoes OnEnable's lowering and the fade, leaving the buttons and the panel in their resting
    /// state.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < BtnCount; i++)
        {
            GetBtn(i).transform.localPosition = OriPos[i];
        }
        Panel.alpha = 1;
    }

    // Update is called once per frame
    void Update ()
    {
        // Buttons already started are skipped; a button whose threshold T has not yet reached
        // waits for a later frame.
        for (int i = 0; i < BtnCount; i++)
        {
            if (done[i])
                continue;
            T += App.Clock.DeltaTimeSec;
            if (T < BeginTime[i])
                continue;
            BeginValueTo(i);
        }
    }

    private void ChangeButtonAlpha(int i, float alpha)
    {
        UISprite[] Texture = GetBtn(i).GetComponentsInChildren<UISprite>();
        foreach (var t in Texture)
        {
            var c = t.color;
            c.a = alpha;
            t.color = c;
        }
    }

    /// <summary>
    /// Awake runs before OnEnable, so when an XDataBuildingMenuSelectAnimiTween component is
    /// present, its enabled flag, eight buttons and panel replace the inspector values before
    /// OnEnable reads them.
    /// </summary>
    void Awake()
    {
        XDataBuildingMenuSelectAnimiTween Data = gameObject.GetComponent<XDataBuildingMenuSelectAnimiTween>();
        if (Data != null)
        {
            this.enabled = Data.enabled;
            Btn1 = Data.Btn1;
            Btn2 = Data.Btn2;
            Btn3 = Data.Btn3;
            Btn4 = Data.Btn4;
            Btn5 = Data.Btn5;
            Btn6 = Data.Btn6;
            Btn7 = Data.Btn7;
            Btn8 = Data.Btn8;
            Panel = Data.Panel;
        }
    }
}
