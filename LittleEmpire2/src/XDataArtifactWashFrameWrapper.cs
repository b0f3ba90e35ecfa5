/*
 * Holds the attribute list and the gold and Mojo wash count labels of the artifact wash frame, and
 * binds the GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataArtifactWashFrameWrapper : MonoBehaviour
{
    public GameObject AttrList;
    public UILabel GoldWashNum;
    public UILabel MojoWashNum;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
