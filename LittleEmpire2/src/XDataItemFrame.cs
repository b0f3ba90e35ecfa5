/*
 * Carries the same QueryPlayerHeroGrade flag as XDataItemBackground, defaulting to true, and binds
 * to CodeUpdateManager on Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.DataSystem;

public class XDataItemFrame:MonoBehaviour
{
    public bool QueryPlayerHeroGrade = true;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
