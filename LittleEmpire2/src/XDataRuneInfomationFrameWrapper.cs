/*
 * Holds a list populator and a rune name label for an information frame, and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataRuneInfomationFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;
    public UILabel RuneName;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
