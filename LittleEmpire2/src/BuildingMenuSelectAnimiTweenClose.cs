/*
 * Plays an entrance animation for six menu buttons and their panel. Begin records each button's
 * resting local position, drops it by Offset, and starts a tween of Panel.alpha from 0 to 1.
 * BeginValueTo(i) then starts a per-button iTween ValueTo from the dropped y back to the resting
 * y. iTween calls OnUpdate<i> by method name with each frame's value, and OnCloseFinished<i> when
 * the tween ends. GetBtn maps indices 0 to 5 onto Btn1 to Btn6, and the Pos, OriPos, done and
 * BeginTime arrays use the same indices.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;

public class BuildingMenuSelectAnimiTweenClose : MonoBehaviour
{
    public GameObject Btn1;
    public GameObject Btn2;
    public GameObject Btn3;
    public GameObject Btn4;
    public GameObject Btn5;
    public GameObject Btn6;
    public UIPanel Panel;
    float T = 0;
    /// <summary>
    /// Pos holds each button's current animated local position and OriPos its resting one, with one
    /// slot per GetBtn index.
    /// </summary>
    Vector3[] Pos = new Vector3[6];
    Vector3[] OriPos = new Vector3[6];
    float[] BeginTime = new float[6];
    float PosDeltaFactor = 1.1f;
    bool[] done = new bool[6];
    /// <summary>
    /// Vertical drop in local units applied before the slide-in; for example a button resting at y
    /// = 50 starts at y = -63 and tweens back up to 50.
    /// </summary>
    float Offset = 113f;
    /// <summary>
    /// Duration in seconds of both the panel fade and each button slide.
    /// </summary>
    float Delta = 0.3f;
    void Start()
    {
    }
    void Begin()
    {
        for (int i = 0; i < 6; i++)
        {
            // Staggers the start times by 0.2 s per index: 0, 0.2, 0.4, 0.6, 0.8 and 1.0 s.
            BeginTime[i] = i * 0.2f;
            T = 0;
            // The resting position is captured before the offset is applied, which is what lets
            // the later slide return each button to its original spot.
            OriPos[i] = GetBtn(i).transform.localPosition;
            Pos[i] = OriPos[i];
            Pos[i].y -= Offset;
            GetBtn(i).transform.localPosition = Pos[i];
            done[i] = false;
        }
        Panel.alpha = 0;
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", Delta, "easetype", iTween.EaseType.easeOutBack, "onupdate", "OnUpdateAlpha", "oncomplete", "OnCloseFinishedAlpha"));

    }
    void BeginValueTo(int i)
    {
        // An index outside 0 to 5 throws here on the array access, before the switch is reached.
        done[i] = true;
        switch (i)
        {
            case 0:
                 // easeOutBack overshoots the resting y slightly before settling, so the button
                 // briefly rises above its home position.
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[0].y, "to", OriPos[0].y, "time",Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished0", "onupdate", "OnUpdate0"));
                 break;
            case 1:
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[1].y, "to", OriPos[1].y, "time", Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished1", "onupdate", "OnUpdate1"));
                 break;
            case 2:
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[2].y, "to", OriPos[2].y, "time",Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished2", "onupdate", "OnUpdate2"));
                 break;
            case 3:
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[3].y, "to", OriPos[3].y, "time",Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished3", "onupdate", "OnUpdate3"));
                 break;
            case 4:
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[4].y, "to", OriPos[4].y, "time", Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished4", "onupdate", "OnUpdate4"));
                 break;
            case 5:
                 iTween.ValueTo(this.gameObject, iTween.Hash("from", Pos[5].y, "to", OriPos[5].y, "time", Delta, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "OnCloseFinished5", "onupdate", "OnUpdate5"));
                 break;
        }
        
    }
    void OnCloseFinished0()
    {
        // Snaps to the stored resting position so the button ends exactly there, whatever value
        // the last update delivered.
        GetBtn(0).transform.localPosition = OriPos[0];
    }
    void OnCloseFinished1()
    {
        GetBtn(1).transform.localPosition = OriPos[1];
    }
    void OnCloseFinished2()
    {
        GetBtn(2).transform.localPosition = OriPos[2];
    }
    void OnCloseFinished3()
    {
        GetBtn(3).transform.localPosition = OriPos[3];
    }
    void OnCloseFinished4()
    {
        GetBtn(4).transform.localPosition = OriPos[4];
    }
    void OnCloseFinished5()
    {
        GetBtn(5).transform.localPosition = OriPos[5];
    }
    void OnUpdateAlpha(float A)
    {
        Panel.alpha = A;
    }
    void OnUpdate0(float P)
    {
        // Only y changes; x and z keep the values captured in Begin.
        Pos[0].y = P;
        GetBtn(0).transform.localPosition = Pos[0];
    }
    void OnUpdate1(float P)
    {
        Pos[1].y = P;
        GetBtn(1).transform.localPosition = Pos[1];
    }
    void OnUpdate2(float P)
    {
        Pos[2].y = P;
        GetBtn(2).transform.localPosition = Pos[2];
    }
    void OnUpdate3(float P)
    {
        Pos[3].y = P;
        GetBtn(3).transform.localPosition = Pos[3];
    }
    void OnUpdate4(float P)
    {
        Pos[4].y = P;
        GetBtn(4).transform.localPosition = Pos[4];
    }
    void OnUpdate5(float P)
    {
        Pos[5].y = P;
        GetBtn(5).transform.localPosition = Pos[5];
    }
    GameObject GetBtn(int i)
    {
        // Indices outside 0 to 5 return null, and callers that dereference the result then throw.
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
        }
        return Btn;
    }
    void OnDisable()
    {
    }
	void Update () {
	
	}
    void ChangeButtonAlpha(int i, float alpha)
    {
        // Only active child sprites are found, because GetComponentsInChildren is called without
        // includeInactive; each sprite keeps its rgb and only its alpha is replaced.
        UISprite[] s = GetBtn(i).GetComponentsInChildren<UISprite>();
        foreach (UISprite item in s)
        {
            Color temp = item.color;
            temp.a = alpha;
            item.color = temp;
        }
    }
}
