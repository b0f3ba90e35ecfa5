/*
 * Holds server and player name labels, border, background and icon sprites, and mask and bet
 * objects. It binds its GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrossPvPFinalStagePlayer : MonoBehaviour
{
    public UILabel ServerName;
    public UILabel PlayerName;
    public UISprite Border;
    public UISprite BackGround;
    public UISprite Icon;
    public GameObject MaskObj;
    public GameObject BetObj;

	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
