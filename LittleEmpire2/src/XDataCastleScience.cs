/*
 * Holds an editor-set ScienceId with name and level objects, and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCastleScience : MonoBehaviour
{
    public int ScienceId;
    public GameObject NameLabel;
    public GameObject LevelLabel;

	// Use this for initialization
	void Awake()
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
