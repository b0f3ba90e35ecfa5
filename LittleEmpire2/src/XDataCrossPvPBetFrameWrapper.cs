/*
 * References for a two-sided bet frame: name, server, bet count and coin labels for each side, a
 * bonus label, a bet input and bet object per side, and a CountDownLabel. Awake binds the
 * GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvPBetFrameWrapper : MonoBehaviour {
    public UILabel LeftName;
    public UILabel LeftServer;
    public UILabel LeftBetCount;
    public UILabel LeftBetCoin;

    public UILabel RightName;
    public UILabel RightServer;
    public UILabel RightBetCount;
    public UILabel RightBetCoin;

    public UILabel BonusCoin;

    public UIInput LeftBetInput;
    public UIInput RightBetInput;

    public GameObject LeftBet;
    public GameObject RightBet;

    public CountDownLabel CountDownLabel;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
}
