/*
 * Holds a single TitleLabel and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAllianceAdventureIslandButton : MonoBehaviour
{
    public UILabel TitleLabel;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
