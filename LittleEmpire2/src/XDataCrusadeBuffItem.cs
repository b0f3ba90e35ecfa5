/*
 * Holds a buff icon with a count label and a description object with its own text and count
 * labels; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

/// <summary>
/// 征伐Buff组件
/// </summary>
public class XDataCrusadeBuffItem : MonoBehaviour
{
    public UISprite buffIcon;
    public UILabel buffLeftNumInIcon;
    public GameObject descObject;

    public UILabel desc;
    public UILabel leftNumInDesc;  


    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
