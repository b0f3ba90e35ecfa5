/*
 * Keeps island and level button references, the parents they go under and a UI camera, and binds
 * itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAllianceAdventureCanvas : MonoBehaviour
{
    public XDataAllianceAdventureIslandButton IslandButton;

    public XDataAllianceAdventureLevelButton LevelButton;

    public Transform IslandButtonParent;

    public Transform LevelButtonParent;

    public Camera uiCamera;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
