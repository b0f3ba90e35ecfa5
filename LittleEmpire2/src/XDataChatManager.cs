/*
 * Has no fields; Awake binds its GameObject to CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataChatManager : MonoBehaviour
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
