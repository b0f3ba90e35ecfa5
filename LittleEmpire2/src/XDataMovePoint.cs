/*
 * Holds nothing; Awake binds its type name to CodeUpdateManager.
 */
using UnityEngine;
public class XDataMovePoint : MonoBehaviour
{
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
