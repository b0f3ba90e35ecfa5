using UnityEngine;

/// <summary>
/// 宝石卸载按钮
/// </summary>
public class XDataGemUnloadButton : MonoBehaviour
{

    public int Index;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
