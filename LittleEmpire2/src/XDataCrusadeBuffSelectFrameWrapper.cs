/*
 * Holds the buff object, description label and grid, and binds the GameObject to CodeUpdateManager
 * in Awake.
 */
using UnityEngine;

public class XDataCrusadeBuffSelectFrameWrapper : MonoBehaviour
{
    public GameObject BuffObj;
    public UILabel BuffDesc;
    public GameObject GridObj;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
