using UnityEngine;

/// <summary>
/// Holds comic player panels; the class name is the binding key.
/// </summary>
public class XDataComicPlayerFrameWrapper : MonoBehaviour
{
    public GameObject Mask;
    public GameObject OtherPanel;
    public Transform ComicPanel;
    // Use this for initialization
    void Awake()
    {
        // Binds by type name on wake.
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {
    }
}
