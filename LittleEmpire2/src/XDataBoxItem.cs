/*
 * Holds an XDataLogicObj reference and two UI objects for one box entry. Awake binds the
 * GameObject to CodeUpdateManager by class name.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;

public class XDataBoxItem : MonoBehaviour
{
    public XDataLogicObj LObj;
    public GameObject nameLabel;
    public GameObject textureUI;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {
    
	}
	
}
