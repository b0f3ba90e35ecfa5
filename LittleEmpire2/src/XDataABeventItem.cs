/*
 * References the left and right names, results, scores and score icons of one event row, plus its
 * time, description and playback button, and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataABeventItem : MonoBehaviour
{
    public GameObject GoDescription;

    public GameObject GoIconL;

    public GameObject GoIconR;

    public UILabel LeftName = null;

    public UILabel RightName = null;

    public UILabel LeftResult = null;

    public UILabel RightResult = null;

    public UILabel EventTime = null;

    public UILabel TextDesc = null;

    public UILabel LeftScore;
    
    public UILabel RightScore;

    public UISprite LeftScoreIcon;
    
    public UISprite RightScoreIcon;

	public UIButton BtnPlayBack;

	public GameObject PlayBackItemRoot;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
