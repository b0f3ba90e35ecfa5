/*
 * Holds a single LevelTitle label and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAllianceAdventureLevelButton : MonoBehaviour
{
    public UILabel LevelTitle;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
