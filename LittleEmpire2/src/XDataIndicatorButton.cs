/*
 * Has no fields; Awake registers its GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataIndicatorButton : MonoBehaviour
{
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}

	// Use this for initialization
	void Start()
	{
	}
}
