using UnityEngine;

/// <summary>
/// References for a hero list frame with three pooled scroll views, each matched by name to a
/// UITable, plus tabs, a rune button and indicator; Awake binds the GameObject to CodeUpdateManager
/// by class name.
/// </summary>
public class XDataHeroListWapper : MonoBehaviour
{
    /// <summary>
    /// Heros, Runes and RuneChoose each appear as a UIScrollViewPool and as a UITable, so a change
    /// to one list touches both fields.
    /// </summary>
    public UIScrollViewPool ScrollHeros;
    public UIScrollViewPool ScrollRunes;
    public UIScrollViewPool ScrollRuneChoose;

    public GameObject GridRunes;
    public GameObject HeroItem;
    public UILabel title;
    public GameObject HeroExpHint;

    public UILabel HeroCount;
    public UITable TableHeros;
    public UITable TableRunes;
    public UITable TableRuneChoose;

    public GameObject[] DownTabs;
    public GameObject[] UpTabs;

    public UIButton BtnRune;
    public UISprite SpRuneIndictor;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
