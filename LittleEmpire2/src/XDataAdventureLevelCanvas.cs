/*
 * Holds a level button, chapter title label, edge group and two LineRenderers, and exposes one
 * instance through a static field.
 */
using UnityEngine;

public class XDataAdventureLevelCanvas : MonoBehaviour
{
    public static XDataAdventureLevelCanvas XDataActiveCanvas;

    public XDataAdventureLevelButton LevelButton;

    public UILabel ChapterTitleLabel;

    public GameObject LevelEdgeGroup;

    public LineRenderer LevelEdgeRenderer;

    public LineRenderer UnpassedLevelEdgeRenderer;

    /// <summary>
    /// Runs before Awake, so the static refers to whichever instance was constructed last.
    /// </summary>
    public XDataAdventureLevelCanvas()
    {
        XDataActiveCanvas = this;
    }

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {
        
    }
}
