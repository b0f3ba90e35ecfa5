/*
 * Holds references to an artifact material info frame's icon, background, frame, name, count and
 * description labels, an item and a grid, and binds its GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataArtifactMaterialInfoFrameWrapper : MonoBehaviour
{
    public XDataItemIcon Icon;
    public XDataItemBackground IconBg;
    public XDataItemFrame IconFrame;
    public UILabel NameLabel;
    public UILabel CountLabel;
    public UILabel DescriptionLabel;
    public XDataArtifactIconNameItem Item;

    public UIGrid Grid;

    // Use this for initialization
    void Awake()
    {
        // GetType().Name is the runtime class name, so a subclass would bind under its own name.
        // Unity calls Awake once, before Start, when the object is first activated.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
