/*
 * Declares no widget references; it only registers its GameObject with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRefineDoneFrameFrameWrapper : MonoBehaviour
{
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
