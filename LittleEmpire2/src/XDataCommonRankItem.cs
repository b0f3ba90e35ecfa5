/*
 * Holds the background, ranking, selection and current-entry sprites, the rank, name, level and
 * status labels, and a button for one rank row. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCommonRankItem : MonoBehaviour
{
    public UISprite SpBackground;
    public UISprite SpRanking;
    public UILabel LabRank;
    public UILabel LabName;
    public UILabel LabLevel;
    public UILabel LabStatus;
    public UIButton BtnReivew;
    public UISprite SpOnSelect;
    public UISprite SpOnCurrent;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
