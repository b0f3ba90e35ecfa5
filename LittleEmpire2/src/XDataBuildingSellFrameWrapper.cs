/*
 * Holds one description object for the building sell frame and binds the GameObject to
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataBuildingSellFrameWrapper : MonoBehaviour
{
    public GameObject Desc;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
