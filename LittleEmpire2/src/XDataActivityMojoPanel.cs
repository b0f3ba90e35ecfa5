/*
 * Holds two tables and a scroll view. Awake registers its game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

public class XDataActivityMojoPanel : MonoBehaviour 
{
	public UITable TablePanel;
	public UITable TableDesc;
	public UIScrollView ScrollView;
	// Use this for initialization
	void Awake ()
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
