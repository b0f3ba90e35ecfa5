/*
 * Holds an inspector-assigned UIAtlas and a GameObject reference, and registers its GameObject
 * with the CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataHPProgressBarContainerWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UIAtlas HpBarAtlas;
    public GameObject ProgressBatItem;
}
