/*
 * Holds the suit name label, the Mojo cost label and the attribute list of the artifact wash
 * confirm frame; Awake binds it to CodeUpdateManager.
 */
using UnityEngine;

public class XDataArtifactWashConfirmFrameWrapper : MonoBehaviour
{
    public UILabel SuitName;
    public UILabel CostMojo;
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
