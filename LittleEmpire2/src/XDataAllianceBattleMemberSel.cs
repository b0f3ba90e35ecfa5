/*
 * Holds a level label, an icon, a border sprite and a name label. Awake registers it with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataAllianceBattleMemberSel : MonoBehaviour 
{
    public UILabel Level;
    public UISprite Icon;
    public UISprite Border;
    public UILabel NameLabel;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
