/*
 * A selection label, grid and item template for a gem selection frame, with the instance also
 * published through a static field.
 */
using UnityEngine;

public class XDataGemSelectFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// A public field, so any code may overwrite it; the constructor sets it to each new instance.
    /// </summary>
    public static XDataGemSelectFrameWrapper XDataActiveInstance;

    public UILabel SelectionLabel;

    public UIGrid SelectionGrid;

    public GameObject GemSelectItemObj;

    public XDataGemSelectFrameWrapper()
    {
        XDataActiveInstance = this;
    }

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
