/*
 * Holds label, button and sprite references for one battle entry, plus an XDataLotteryItem array
 * of opponents sized in the editor. Awake binds the GameObject to CodeUpdateManager under its
 * runtime class name.
 */
using UnityEngine;

public class XDataBattleItem : MonoBehaviour
{
	public UILabel NoLabel;
	public UILabel LevelLabel;
	public UILabel NameLabel;
	public UILabel CreditLabel;
	public GameObject BattleBtn;
	public GameObject TimeBtn;
	public UILabel TimeLabel;
	public UISprite Back;
	public GameObject OnSelected;
	public XDataLotteryItem[] Opponents;
    public UILabel Power;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
