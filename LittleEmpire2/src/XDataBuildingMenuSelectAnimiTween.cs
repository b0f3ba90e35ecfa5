/*
 * Holds eight button GameObjects and a UIPanel assigned in the inspector, and registers its
 * GameObject with the CodeUpdateManager singleton in Awake. It reads none of these fields itself.
 */
using UnityEngine;

public class XDataBuildingMenuSelectAnimiTween : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject Btn1;
    public GameObject Btn2;
    public GameObject Btn3;
    public GameObject Btn4;
    public GameObject Btn5;
    public GameObject Btn6;
    public GameObject Btn7;
    public GameObject Btn8;
    public UIPanel Panel;
}
