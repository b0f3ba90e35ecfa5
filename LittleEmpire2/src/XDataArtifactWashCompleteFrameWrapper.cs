/*
 * Keeps the grids, item templates and transforms for the new and hidden attributes shown after an
 * artifact wash completes, and binds the GameObject to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataArtifactWashCompleteFrameWrapper : MonoBehaviour
{
    public GameObject NewAttGrid;
    public GameObject NewAttItem;
    public GameObject HideAttGrid;
    public GameObject HideAttItem;
    public Transform NewAttObj;
    public Transform HideAttObj;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
