/*
 * Holds a GameObject and a UILabel from the inspector, and registers its GameObject with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataVersionUpdateFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject CloseButton;
    public UILabel Desc;
}
