/*
 * Holds the name, level and icon objects for one hero, and binds its GameObject to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataCastleHero : MonoBehaviour
{
    public GameObject NameLabel;
    public GameObject LevelLabel;
    public GameObject Icon;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
