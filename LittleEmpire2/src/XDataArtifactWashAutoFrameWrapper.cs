/*
 * Holds the Mojo count label and the attribute list of the automatic artifact wash frame, and
 * binds the GameObject to CodeUpdateManager when awoken.
 */
using UnityEngine;

public class XDataArtifactWashAutoFrameWrapper : MonoBehaviour
{
    public UILabel MojoNum;
    public GameObject AttrList;
    

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
