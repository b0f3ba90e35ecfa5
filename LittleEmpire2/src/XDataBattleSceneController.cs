/*
 * Holds the battle scene's camera and repeating-scenery settings as public fields, and on Awake
 * registers its GameObject with CodeUpdateManager under its runtime type name.
 */
using Assets.Scripts.Battle;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.LogicObjs;
using UnityEngine;

public class XDataBattleSceneController : MonoBehaviour
{
    public Transform MainCamera;
    public Transform RepeatObject;             //重复的镜头
    public float SceneLength;                   //场景长度
    public float RepeatOffset;                  //偏移值

    public Transform RootTransform;
	
	public XDataBattleSceneController()
	{
	}
	
	void Awake()
	{
		// GetType().Name is the runtime type, so a subclass registers under its own name.
		CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

	void Start () 
    {

	}

}
