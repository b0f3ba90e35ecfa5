/*
 * A grid, a formation item template, an auto button and two title labels for a formation frame;
 * Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataFormationFrameWrapper : MonoBehaviour
{
    public GameObject Grid;

    public GameObject FormationItem;

    public GameObject AutoButton;

    public UILabel TitleText1;

    public UILabel TitleText2;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
