using UnityEngine;

/// <summary>
/// Holds two rows of five grow labels with the same names, suffixed 1 and 2, plus a third
/// unsuffixed set of five, two hero objects and an effect object. Awake passes the GameObject and
/// class name to CodeUpdateManager.bind.
/// </summary>
public class XDataHeroBreakOutFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// The three label sets are parallel by name, for example HpGrow1, HpGrow2 and Hp.
    /// </summary>
    public UILabel HpGrow1;
    public UILabel AttkGrow1;
    public UILabel MagicGrow1;
    public UILabel DefGrow1;
    public UILabel MkGrow1;
    public UILabel HpGrow2;
    public UILabel AttkGrow2;
    public UILabel MagicGrow2;
    public UILabel DefGrow2;
    public UILabel MkGrow2;
    public UILabel Hp;
    public UILabel Attk;
    public UILabel Magic;
    public UILabel Def;
    public UILabel Mk;
    public GameObject Hero1;
    public GameObject Hero2;
    public GameObject GoEffect;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
