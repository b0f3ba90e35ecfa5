/*
 * Holds two player slots, Item1 and Item2, each paired with its own invite method, and registers
 * itself with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataMistyFriendListItem : MonoBehaviour
{
    /// <summary>
    /// 玩家容器1
    /// </summary>
    public UnityEngine.GameObject Item1;

    /// <summary>
    /// 玩家容器2
    /// </summary>
    public UnityEngine.GameObject Item2;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    public void OnInvite1Click()
    {

    }

    public void OnInvite2Click()
    {

    }



    // Use this for initialization
    void Start()
    {
    }
}
