/*
 * References for the CrossPvP final stage: a player container and two player objects, win/lose
 * line sprites, record objects, a formation button, two colors, day and round-time labels, and
 * winner and time objects. Awake binds to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataCrossPvPFinalStageFrameWrapper : MonoBehaviour
{
    public GameObject PlayerContainer;
    public GameObject LeftPlayer;
    public GameObject RightPlayer;
    public List<UISprite> WinLoseLines;

    public List<GameObject> RecoredObjs;

    public GameObject FormationButton;

    public Color WinColor;
    public Color LoseColor;
    public UILabel DayLabel;
    public UILabel RoundTime;

    public GameObject Winner;
    public GameObject TimeObj;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
