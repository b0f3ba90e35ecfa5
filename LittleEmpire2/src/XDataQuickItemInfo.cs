/*
 * Stores Gid, Level and NeedShowNum as serialized values. Awake registers its game object with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataQuickItemInfo : MonoBehaviour 
{
    public int Gid;
    public int Level;
    public bool NeedShowNum;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start () 
    {
	
	}
}
