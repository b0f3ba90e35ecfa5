/*
 * Holds one XDataInfiniteListPopulator for a rune frame and registers with CodeUpdateManager on
 * Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataRuneActiveFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
