using UnityEngine;

/// <summary>
/// Keeps a candidate skill table, slot arrays, a skill item template and two sets of tab toggles
/// for a skill manage frame, bound to CodeUpdateManager by class name in Awake.
/// </summary>
public class XDataHeroSkillManageFrameWrapper : MonoBehaviour
{
    public UITable CandidateSkillTable;
    public GameObject[] SkillSlots;
    public GameObject[] SlotSkills;
    public GameObject SkillItem;

    /// <summary>
    /// Two toggle sets: three skill-type tabs and the two PvE and PvP tabs.
    /// </summary>
    public UIToggle SUTab;
    public UIToggle NormalTab;
    public UIToggle PassiveTab;

    public UIToggle PvETab;
    public UIToggle PvPTab;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
