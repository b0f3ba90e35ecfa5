/*
 * Holds the list object and the no-help placeholder of a help list, and registers its GameObject
 * with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataMistyInstHelpListFrameWrapper : MonoBehaviour
{
    public GameObject ListObj;
    public GameObject NoHelp;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
