/*
 * Holds inspector-assigned camera, path, bound, renderer and UI references plus two floats, and
 * registers its GameObject with the CodeUpdateManager singleton in Awake. No code here reads them.
 */
using UnityEngine;

public class XDataHeroCameraController : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public GameObject GameCamera;
    public Transform[] movePath;
    public Transform[] lookPath;
    public GameObject[] prioRendererObj;
    public GameObject lookTarget;
    public float moveSpeed;
    public Transform marginLeftTop;
    public Transform marginRightBottom;
    public Transform sceneObj;
    /// <summary>
    /// Defaults to 2 for new components; a value serialized in the scene or prefab replaces it.
    /// </summary>
    public float num = 2f;
    public Camera uiCamera;
    public GameObject heroRoot;
    public GUISkin skin;
    public GameObject lowLight;
    public GameObject highLight;
}
