/*
 * Holds GameObject references for a building entry's root, count, description, gold, lock and time
 * displays, plus two UIAtlas references. Awake passes the runtime class name and GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataBuildingItem : MonoBehaviour
{
    public GameObject BuildingRoot;
    public GameObject Count;
    /// <summary>
    /// Labels here are typed as GameObject rather than UILabel, so code that sets their text has to
    /// get the label component from the object first.
    /// </summary>
    public GameObject CountLabel;
    public GameObject DescLabel;
    public GameObject GoldIcon;
    public GameObject GoldLabel;
    public GameObject LockLabel;
    public GameObject TimeAttr;
    public GameObject TimeLabel;
    public GameObject nameLabel;
    public GameObject textureUI;
    public UIAtlas CommonAtlas;
    public UIAtlas ItemAtlas;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {   
	}
	
}
