/*
 * Holds region objects, item templates for raise, reward and upgrade entries, a scroll view, a
 * camera object and two background sprites for an upgrade frame, and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataPlayerUpgradeFrameWrapper : MonoBehaviour
{
    public GameObject RegionUp;
    public GameObject RegionMiddle;
    public GameObject RegionDown;
    public GameObject RegionDownBg;
    public GameObject RaiseItemObject;
    public GameObject RewardItemObject;
    public GameObject UpgradeItemObject;
    public GameObject ScrollViewObject;
    public GameObject CameraObject;
    public UISprite SpriteBg;
    public UISprite SpriteBg2;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
