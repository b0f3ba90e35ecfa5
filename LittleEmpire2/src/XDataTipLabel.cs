using UnityEngine;

/// <summary>
/// 用来显示提示信息
/// </summary>
[RequireComponent(typeof(UILabel))]
public class XDataTipLabel : MonoBehaviour
{


    /// <summary>
    /// RequireComponent keeps a UILabel on the same GameObject.
    /// </summary>
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }


    // Use this for initialization
    void Start ()
    {
    }
}
