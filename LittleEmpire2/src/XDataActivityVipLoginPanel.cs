/*
 * Holds a slider, three labels and left and right objects, with a left and a right gift object.
 * Awake registers its game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityVipLoginPanel : MonoBehaviour 
{
	public UISlider GoSlider;
	public UILabel LabVipLevel;
	public UILabel LabDesc;
	public UILabel LabProgress;
	public GameObject GoLeft;
	public GameObject GoRight;
	public GameObject GoLeftVipGift;
	public GameObject GoRightVipGift;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
