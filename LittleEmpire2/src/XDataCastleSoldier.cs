/*
 * Holds an editor-set SoldierId and GameObject references for the name, level and count labels and
 * their icons. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCastleSoldier : MonoBehaviour
{
    public int SoldierId;
    public GameObject NameLabel;
    public GameObject LevelLabel;
    public GameObject NumLabel;
    public GameObject Icon;
    public GameObject LvIcon;
    public GameObject NumIcon;
	// Use this for initialization
	void Awake()
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
