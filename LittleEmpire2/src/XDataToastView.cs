/*
 * Holds a message label and widget and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataToastView : MonoBehaviour
{

    public UILabel MessageLabel;
    public UIWidget MessageWidget;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

}
