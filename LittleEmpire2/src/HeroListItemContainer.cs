/*
 * Binds one row of a pooled hero list from a HeroListContainerPoolItemData. OnDataInitializing
 * first calls resetState, which allocates the two-slot arrays and destroys every child the last
 * bind built. It then clones either one titled divider or up to two cards (hero, soul fragment,
 * rune or blank) from the template fields and places them by slot. InitiateByData does the same
 * card placement for a HeroListItemContainerData but has no blank case, and its divider gets no
 * title. The fields Heros, Souls, mGoRune, mGoBlank and Splite carry the built children from one
 * bind to the next so they can be destroyed.
 */
using config;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.DataSystem.Extension;

/// <summary>
/// One list row. Left slot sits at x -205, right slot at x 205; runes and dividers keep the
/// template's x.
/// </summary>
public class HeroListItemContainer : MonoBehaviour
{
    /// <summary>
    /// Templates that are cloned for each slot. Awake replaces them with the references from
    /// XDataHeroListItemContainer when that component is present.
    /// </summary>
    public GameObject HeroItem;
    public GameObject SoulItem;
    public GameObject SpliteItem;
    public GameObject GoRuneItem;
    public GameObject GoBlankItem;
    /// <summary>
    /// Its height is reset on every bind: the divider height plus 2 for divider rows, or 152 for
    /// normal rows that have at least one value.
    /// </summary>
    public UIWidget WdBackground;

    /// <summary>
    /// Only the first two values of a row are shown; extra values are ignored.
    /// </summary>
    private const int ItemCounts = 2;

    /// <summary>
    /// Indexed by slot, 0 for the left and 1 for the right. Heros holds both hero cards and blank
    /// cards. resetState allocates both arrays with ItemCounts entries.
    /// </summary>
    GameObject[] Heros;
    GameObject[] Souls;
    /// <summary>
    /// A row holds a single rune object whatever its slot, unlike heroes and souls, which get one
    /// per slot.
    /// </summary>
    GameObject mGoRune;
    GameObject mGoBlank;
    /// <summary>
    /// The divider clone made by the last bind, kept so resetState can destroy it.
    /// </summary>
    GameObject Splite;

    /// <summary>
    /// Unity runs Awake before the pool binds any data. Without XDataHeroListItemContainer, the
    /// inspector references stay as they are and the divider template is not hidden here.
    /// </summary>
    private void Awake()
    {
        var item = GetComponent<XDataHeroListItemContainer>();

        if (item != null)
        {
            // The enabled state is copied, so the data component decides whether this component
            // receives updates.
            enabled = item.enabled;
            HeroItem = item.HeroItem;
            SoulItem = item.SoulItem;
            GoRuneItem = item.GoRuneItem;
            SpliteItem = item.SpliteItem;
            GoBlankItem = item.GoBlankItem;
            WdBackground = item.WdBackground;
            // The template stays hidden; dividers are clones of it.
            SpliteItem.SetActive(false);
        }
    }

    /// <summary>
    /// InitiateByData needs Heros and Souls to be allocated by resetState first, or indexing them
    /// throws.
    /// </summary>
    void InitiateByData(object data)
    {
        // A direct cast, so passing any other type throws InvalidCastException.
        HeroListItemContainerData Dt = (HeroListItemContainerData)data;
        switch (Dt.DType)
        {
            case HeroListItemContainerData.Type.Normal:
                // The loop index is the slot and picks both the array entry and the x position. A
                // row with one value fills only the left slot.
                for (int i = 0; i < ItemCounts; i++)
                {
                    if (i < Dt.Values.Count)
                    {
                        HeroListItemData data1 = Dt.Values[i];
                        if (data1.DType == HeroListItemData.Type.Hero)
                        {
                            // A slot that still holds a card is reused. Right after resetState
                            // every slot is null, so a new clone is made.
                            if (Heros[i] == null)
                            {
                                GameObject heroItem = (GameObject)GameObject.Instantiate(HeroItem);
                                // With Index -1 the clone keeps the name Unity gives it, which is
                                // the template name plus "(Clone)".
                                if (data1.Index != -1)
                                {
                                    heroItem.name = data1.Index.ToString();//名称就是顺序，为了方便排序
                                }
                                heroItem.transform.parent = this.transform;
                                if (i == 0)
                                {
                                    heroItem.transform.localPosition = new Vector3(-205, 0, 0);
                                }
                                else if (i == 1)
                                {
                                    heroItem.transform.localPosition = new Vector3(205, 0, 0);
                                }
                                heroItem.transform.localScale = Vector3.one;
                                Heros[i] = heroItem;
                            }
                            Heros[i].SetActive(true);
                            PBViewHero data11 = (PBViewHero)data1.Value;
                            // HeroListItem.OnClick sends "SelectHeroInList" with the hero id when
                            // the list is not in feeding mode.
                            Heros[i].GetComponent<HeroListItem>().InitHeroItem(data11);
                            Heros[i].GetComponent<HeroListItem>().InitFunctionName("SelectHeroInList");
                        }
                        else if (data1.DType == HeroListItemData.Type.Soul)
                        {
                            if (Souls[i] == null)
                            {
                                GameObject soulItem = (GameObject)GameObject.Instantiate(SoulItem);
                                soulItem.name = "SoulItem" + i;

                                soulItem.transform.parent = this.transform;
                                if (i == 0)
                                {
                                    soulItem.transform.localPosition = new Vector3(-205, 0, 0);
                                }
                                else if (i == 1)
                                {
                                    soulItem.transform.localPosition = new Vector3(205, 0, 0);
                                }
                                soulItem.transform.localScale = Vector3.one;
                                Souls[i] = soulItem;
                            }
                            Souls[i].SetActive(true);
                            PBSoulFragmentConf data12 = (PBSoulFragmentConf)data1.Value;
                            // The soul card gets the PBSoulFragmentConf and the message name
                            // "ConvertSoulToHero".
                            Souls[i].GetComponent<HeroImprintItem>().InitImprintItem(data12);
                            Souls[i].GetComponent<HeroImprintItem>().InitFunctionName("ConvertSoulToHero");
                        }
                        else if (data1.DType == HeroListItemData.Type.Rune)
                        {
                            // If both values in a row are runes, the second pass finds mGoRune
                            // already set and rebinds that same object with the second value. Only
                            // one rune is shown.
                            if (mGoRune == null)
                            {
                                GameObject runeItem = (GameObject)GameObject.Instantiate(GoRuneItem);
                                runeItem.transform.parent = this.transform;

                                // In this path the rune takes its x and z from the divider
                                // template, and y is forced to 0.
                                Vector3 v = SpliteItem.transform.localPosition;
                                v.y = 0;
                                runeItem.transform.localPosition = v;
                                runeItem.transform.localScale = Vector3.one;

                                mGoRune = runeItem;
                            }
                            mGoRune.SetActive(true);
                            // The raw value is handed to RuneItem unchanged. Its type is whatever
                            // RuneItem expects.
                            mGoRune.GetComponent<RuneItem>().InitiateByData(data1.Value);

                            // A rune row turns off the row's own collider.
                            gameObject.GetComponent<BoxCollider>().enabled = false;
                        }
                    }
                }
                break;

            case HeroListItemContainerData.Type.Split:
                // The divider is cloned once and reused while Splite stays set. No title label is
                // written in this path.
                if (Splite == null)
                {
                    GameObject heroItem = (GameObject)GameObject.Instantiate(SpliteItem);
                    heroItem.transform.parent = this.transform;

                    Vector3 v = SpliteItem.transform.localPosition;
                    v.y = 0;
                    heroItem.transform.localPosition = v;

                    heroItem.transform.localScale = Vector3.one;
                    Splite = heroItem;
                }
                Splite.SetActive(true);
                //添加截断线
                break;
        }
    }

    /// <summary>
    /// Allocates slot arrays on first use, then destroys every child built by the last bind so a
    /// pooled row can be rebuilt. DestroyImmediate lets the null checks that follow see the slots
    /// as empty in the same frame.
    /// </summary>
    private void resetState()
    {
        if (Heros == null)
        {
            // The arrays are allocated only once for the component's lifetime. Later binds reuse
            // them, and their entries read as null once their objects are destroyed.
            Heros = new GameObject[ItemCounts];
        }
        if (Souls == null)
        {
            Souls = new GameObject[ItemCounts];
        }
        // Each card is destroyed whether it is active or not, so nothing built by the previous
        // bind survives a rebind.
        foreach (var item in Heros)
        {
            if (item != null)
            {
                DestroyImmediate(item);
            }
        }

        foreach (var item in Souls)
        {
            if (item != null)
            {
                DestroyImmediate(item);
            }
        }

        // The rune and the divider are single objects, not arrays, so each is checked on its own.
        if (mGoRune != null)
        {
            DestroyImmediate(mGoRune);
        }
        if (mGoBlank != null)
        {
            DestroyImmediate(mGoBlank);
        }

        if (Splite != null)
        {
            DestroyImmediate(Splite);
        }

        // A rune bind turns the row collider off. This turns it back on, so a pooled row that last
        // showed a rune gets its collider again.
        BoxCollider rowCollider = GetComponent<BoxCollider>();
        if (rowCollider != null)
        {
            rowCollider.enabled = true;
        }
    }

    /// <summary>
    /// Pool bind entry point. It always clears the old children first.
    /// </summary>
    public void OnDataInitializing(object data)
    {
        // This must run before the switch. It allocates Heros and Souls, which the Normal case
        // indexes without a null check.
        resetState();
        // The cast throws if the pool passes any other data type.
        HeroListContainerPoolItemData Dt = (HeroListContainerPoolItemData)data;
        //再做新的初始化
        //分割线
        switch (Dt.DType)
        {
            // All three divider kinds share one branch. Only the title text, chosen by
            // GetSplitLineTitle, differs between them.
            case HeroListContainerPoolItemData.Type.SplitOnBattle:
            case HeroListContainerPoolItemData.Type.SplitUnBatttle:
            case HeroListContainerPoolItemData.Type.SplitSummonable:
                {
                    // This local variable shadows the field. It is stored into the field below so
                    // the next resetState destroys it.
                    var Splite = (GameObject)GameObject.Instantiate(SpliteItem);
                    Splite.transform.parent = this.transform;
                    Splite.transform.localScale = Vector3.one;
                    // Unlike the rune, the divider is centred at the row origin rather than at the
                    // template's position.
                    Splite.transform.localPosition = new Vector3(0, 0, 0);
                    // The clone is activated explicitly because Awake may have hidden the template
                    // it was copied from.
                    Splite.gameObject.SetActive(true);
                    // GetComponentInChildren also searches the divider root itself, and the first
                    // UILabel found gets the title.
                    Splite.gameObject.GetComponentInChildren<UILabel>().text = GetSplitLineTitle(Dt.DType);
                    this.Splite = Splite;
                    // Background matches the divider plus 2 pixels; normal rows use a fixed 152.
                    this.WdBackground.height = Splite.GetComponent<UIWidget>().height + 2;
                    break;
                }

            // Hero, soul and blank cards go to x -205 for slot 0 and x 205 for slot 1. A rune uses
            // its template's x.
            case HeroListContainerPoolItemData.Type.Normal:
                for (int i = 0; i < ItemCounts; i++)
                {
                    if (i < Dt.Values.Count)
                    {
                        HeroListItemData data1 = Dt.Values[i];
                        if (data1.DType == HeroListItemData.Type.Hero)
                        {
                            if (Heros[i] == null)
                            {
                                GameObject heroItem = (GameObject)GameObject.Instantiate(HeroItem);
                                // The name is the list order so the cards can be sorted by name.
                                // Index -1 leaves the default clone name.
                                if (data1.Index != -1)
                                {
                                    heroItem.name = data1.Index.ToString();//名称就是顺序，为了方便排序
                                }
                                heroItem.transform.parent = this.transform;
                                //设置座位
                                if (i == 0)
                                {
                                    heroItem.transform.localPosition = new Vector3(-205, 0, 0);
                                }
                                else if (i == 1)
                                {
                                    heroItem.transform.localPosition = new Vector3(205, 0, 0);
                                }
                                heroItem.transform.localScale = Vector3.one;
                                Heros[i] = heroItem;
                            }

                            Heros[i].SetActive(true);

                            PBViewHero data11 = (PBViewHero)data1.Value;
                            Heros[i].GetComponent<HeroListItem>().InitHeroItem(data11);
                            Heros[i].GetComponent<HeroListItem>().InitFunctionName("SelectHeroInList");
                        }
                        else if (data1.DType == HeroListItemData.Type.Soul)
                        {
                            if (Souls[i] == null)
                            {
                                GameObject soulItem = (GameObject)GameObject.Instantiate(SoulItem);
                                soulItem.name = "SoulItem" + i;
                                soulItem.transform.parent = this.transform;
                                //设置座位
                                if (i == 0)
                                {
                                    soulItem.transform.localPosition = new Vector3(-205, 0, 0);
                                }
                                else if (i == 1)
                                {
                                    soulItem.transform.localPosition = new Vector3(205, 0, 0);
                                }
                                soulItem.transform.localScale = Vector3.one;

                                Souls[i] = soulItem;
                            }
                            Souls[i].SetActive(true);
                            PBSoulFragmentConf data12 = (PBSoulFragmentConf)data1.Value;
                            Souls[i].GetComponent<HeroImprintItem>().InitImprintItem(data12);
                            Souls[i].GetComponent<HeroImprintItem>().InitFunctionName("ConvertSoulToHero");
                        }
                        else if (data1.DType == HeroListItemData.Type.Rune)
                        {
                            if (mGoRune == null)
                            {
                                GameObject runeItem = (GameObject)GameObject.Instantiate(GoRuneItem);
                                runeItem.transform.parent = this.transform;

                                // Here the rune's x and z come from the rune template itself, with
                                // y set to 0.
                                Vector3 v = GoRuneItem.transform.localPosition;
                                v.y = 0;
                                runeItem.transform.localPosition = v;
                                runeItem.transform.localScale = Vector3.one;

                                mGoRune = runeItem;
                            }
                            mGoRune.SetActive(true);
                            mGoRune.GetComponent<RuneItem>().InitiateByData(data1.Value);
                            // Only a rune disables the collider. resetState turns it back on at
                            // the next bind.
                            gameObject.GetComponent<BoxCollider>().enabled = false;
                        }
                        else if (data1.DType == HeroListItemData.Type.Blank)
                        {
                            // A blank in the left slot unlocks when battle capacity exceeds
                            // current use. The right slot unlocks only when capacity is exactly 4
                            // and not yet full.
                            int totalCount = App.Game.DataSysMgr.DataSysUser.GetBattleCount();
                            // Blanks share the Heros array so resetState destroys them too.
                            if (Heros[i] == null)
                            {
                                // A blank card is only built when the slot is empty. A reused
                                // blank keeps the lock state it was given when it was made.
                                GameObject blankItem = (GameObject)GameObject.Instantiate(GoBlankItem);
                                blankItem.transform.parent = this.transform;

                                if (data1.Index != -1)
                                {
                                    blankItem.name = data1.Index.ToString();//名称就是顺序，为了方便排序
                                }

                                blankItem.SetActive(true);
                                if (i == 0)
                                {
                                    // For example, with capacity 3 and 2 in use, the left blank
                                    // unlocks. With capacity 4 and 3 in use, both blanks unlock.
                                    // With capacity 5 and 3 in use, only the left one unlocks.
                                    if (totalCount > App.Game.DataSysMgr.DataSysUser.GetCurrentBattleCount())
                                    {
                                        // IsLocked is only ever set to false here. When the rule
                                        // fails, the card keeps the template's value.
                                        blankItem.GetComponent<HeroListBlankItem>().IsLocked = false;
                                    }
                                    blankItem.transform.localPosition = new Vector3(-205, 0, 0);
                                }
                                else if (i == 1)
                                {
                                    if (totalCount == 4 && totalCount > App.Game.DataSysMgr.DataSysUser.GetCurrentBattleCount())
                                    {
                                        blankItem.GetComponent<HeroListBlankItem>().IsLocked = false;
                                    }

                                    blankItem.transform.localPosition = new Vector3(205, 0, 0);
                                }

                                blankItem.transform.localScale = Vector3.one;

                                Heros[i] = blankItem;
                            }

                            // The card is activated again whether it was just made or reused.
                            Heros[i].SetActive(true);
                        }
                        // The height is set inside the loop for each present value. A Normal row
                        // with no values never reaches this line, so it keeps the height from its
                        // previous bind.
                        WdBackground.height = 152;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Maps each divider type to its localized title. Any other type, including Normal, gets an
    /// empty string.
    /// </summary>
    string GetSplitLineTitle(HeroListContainerPoolItemData.Type type)
    {
        string titleName = string.Empty;
        switch (type)
        {
            case HeroListContainerPoolItemData.Type.SplitOnBattle:
                titleName = MultilanguageMgr.GetMutiText("text_1552");
                break;
            case HeroListContainerPoolItemData.Type.SplitUnBatttle:
                titleName=MultilanguageMgr.GetMutiText("text_1551");
                break;
            case HeroListContainerPoolItemData.Type.SplitSummonable:
                titleName = MultilanguageMgr.GetMutiText("text_1718");
                break;
        }
        // An empty result leaves the divider label blank rather than throwing.
        return titleName;
    }
}
