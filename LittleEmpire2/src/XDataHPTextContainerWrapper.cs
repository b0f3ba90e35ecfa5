/*
 * Keeps an inspector-assigned UIAtlas and GameObject, and registers its class name and GameObject
 * with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataHPTextContainerWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UIAtlas SlAtlas;
    public GameObject textItem;
}
