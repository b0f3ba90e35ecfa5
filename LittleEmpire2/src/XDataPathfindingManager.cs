/*
 * Listed under City in the Add Component menu; Awake binds its GameObject to CodeUpdateManager by
 * class name.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;

[AddComponentMenu("City/XDataPathfindingManager")]
public class XDataPathfindingManager : MonoBehaviour {
	
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start ()
	{
	}
	
}
