/*
 * Holds a title object with round, bet and bonus labels, then a left and a right player group,
 * each with a bet count label and win and loss objects, and a result icon. Awake binds this
 * GameObject to CodeUpdateManager under the runtime class name.
 */
using UnityEngine;

public class XDataCrossPvPBetResultItem : MonoBehaviour
{
    public GameObject TitleObj;

    // Title
    public UILabel RoundLabel;
    public UILabel BetCoin;
    public UILabel BonusCoin;

    // Player
    public GameObject LeftPlayer;
    public UILabel LeftBetNum;
    public GameObject LeftWin;
    public GameObject LeftLost;

    public GameObject RightPlayer;
    public UILabel RightBetNum;
    public GameObject RightWin;
    public GameObject RightLose;

    public UISprite ResultIcon;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
