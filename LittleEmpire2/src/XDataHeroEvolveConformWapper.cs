using UnityEngine;

/// <summary>
/// Keeps the labels, sprite and objects of a hero evolve confirm frame, and passes the GameObject
/// to CodeUpdateManager.bind under the runtime class name when it wakes.
/// </summary>
public class XDataHeroEvolveConformWapper : MonoBehaviour
{

    /// <summary>
    /// Most stat labels come in pairs whose second member ends in 2, such as Atk and Atk2 or Hp and
    /// Hp2; Name pairs with NameAfter instead.
    /// </summary>
    public UILabel Atk;
    public UILabel Atk2;
    public UILabel Def;
    public UILabel Def2;
    public UILabel Fq;
    public UILabel Fq2;
    public GameObject HeroRoot;
    public UILabel Hp;
    public UILabel Hp2;
    public UILabel Mk;
    public UILabel Mk2;
    public UILabel Name;
    public UILabel NameAfter;
    /// <summary>
    /// These three arrays are sized in the prefab; nothing here ties the lengths of Names,
    /// OpenSkillNames and OpenUpgrades together.
    /// </summary>
    public UILabel[] Names;
    public UILabel[] OpenSkillNames;
    public UILabel[] OpenUpgrades;
    public UILabel newSkillHeroName;
    public UILabel newSkillUpgrade;
    public UILabel newSkillDesc;
    public UISprite newSkillIcon;
    public UILabel AddSkillPoint;
    public GameObject GoEffect;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
