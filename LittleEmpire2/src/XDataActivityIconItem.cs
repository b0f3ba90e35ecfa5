/*
 * Holds the name, shadow name, icon, selection and indicator references of an activity icon. Awake
 * registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataActivityIconItem : MonoBehaviour 
{
	public UILabel Name;
	public UISprite Icon;
	public GameObject Sel;
	/// <summary>
	/// ActivityType and ActivityTypeSub are plain serialized ints, so each placed icon keeps the
	/// values set in its scene or prefab.
	/// </summary>
	public int ActivityType;
	public int ActivityTypeSub;
	public GameObject Indicator;
	public UILabel NameShadow;
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
