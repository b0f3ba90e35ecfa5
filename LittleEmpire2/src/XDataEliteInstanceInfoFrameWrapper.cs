/*
 * Holds a fight panel, a description panel, a show/hide description button with its text and mask,
 * and two grids with item templates. Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEliteInstanceInfoFrameWrapper : MonoBehaviour
{

    public GameObject FightPanel;
    public GameObject DescPanel;
    public GameObject ShowHideDescButton;
    public UILabel ButtonText;
    public GameObject ButtonMask;
    public UIGrid GridInBattle;
    public GameObject ConstainItem;
    public GameObject GridDesc;
    public GameObject DescItem;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
