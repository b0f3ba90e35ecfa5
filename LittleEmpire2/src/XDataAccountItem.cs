/*
 * Keeps labels for an email, a server name and a user name, plus three labels named state_1,
 * state0 and state1. Awake registers the game object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAccountItem : MonoBehaviour 
{
    public UILabel email;
    public UILabel serverName;
    public UILabel userName;
    public UILabel state_1;
    public UILabel state0;
    public UILabel state1;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
