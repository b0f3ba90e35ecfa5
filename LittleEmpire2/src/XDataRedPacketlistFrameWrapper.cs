/*
 * Holds a grid and an item template for a red-packet list, and registers with CodeUpdateManager on
 * Awake.
 */
using UnityEngine;

public class XDataRedPacketlistFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject Item;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
