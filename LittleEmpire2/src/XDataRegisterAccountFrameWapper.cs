/*
 * Holds account, password, repeat-password and agree objects for registration, and registers with
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRegisterAccountFrameWapper : MonoBehaviour
{
    public GameObject Account;
    public GameObject Password;
    public GameObject PasswordRepeat;
    public GameObject Agree;

	void Awake()
	{
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
	}

    void Start()
    {
    }
}
