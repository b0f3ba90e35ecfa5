/*
 * Keeps one XDataGemListItem template. Awake registers the game object with the CodeUpdateManager
 * singleton.
 */
using UnityEngine;

/// <summary>
/// Unity adds a UIGrid when this script is added in the editor and blocks removing the grid while
/// the script stays on the object.
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class XDataGemItem2x1 : MonoBehaviour
{
    public XDataGemListItem itemTemplate;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start()
    {
    }
}
