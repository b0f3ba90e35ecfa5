/*
 * Holds one flag, QueryPlayerHeroGrade, which defaults to true, and binds to CodeUpdateManager on
 * Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using view;

public class XDataItemBackground:MonoBehaviour
{
    public bool QueryPlayerHeroGrade = true;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
