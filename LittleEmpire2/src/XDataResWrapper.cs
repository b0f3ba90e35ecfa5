/*
 * Holds the Population, Gold and Mojo labels, and registers its GameObject with CodeUpdateManager
 * on Awake.
 */
using UnityEngine;

public class XDataResWrapper : MonoBehaviour
{
    public UILabel Population;
    public UILabel Gold;
    public UILabel Mojo;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    // Use this for initialization
    void Start () {
    
    }
}
