/*
 * Base class of XDataPoolDeleter; its Awake binds the GameObject to CodeUpdateManager by runtime
 * class name.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;

public class XDataFreezableBehaviour : MonoBehaviour
{
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
	}

	// Use this for initialization
	void Start ()
	{
	}
}
