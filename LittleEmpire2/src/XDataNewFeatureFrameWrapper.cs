/*
 * Holds icon, name and description widgets for a new-feature popup and registers with
 * CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.GameLogic;

public class XDataNewFeatureFrameWrapper : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Name;
    public UILabel Desc;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }
}
