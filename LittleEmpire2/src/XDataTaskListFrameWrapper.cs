/*
 * Holds five inspector-assigned GameObjects and a UILabel, and registers its GameObject with the
 * CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataTaskListFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public GameObject Grid;
    public GameObject TaskItemObj;
    public GameObject Desc;
    public GameObject Target;
    public GameObject Link;
    public UILabel Title;
}
