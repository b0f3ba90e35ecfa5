/*
 * Gathers the NGUI tables, section objects and labels of a hero attribute detail frame so other
 * code can fill them in. Awake hands the GameObject to CodeUpdateManager.bind, keyed by the
 * runtime class name.
 */
using UnityEngine;

public class XDataHeroAttrDetailFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Nine section-level tables, from the whole hero down to the atlas section.
    /// </summary>
    public UITable TableHero;
    public UITable TableHeroIntrSection;
    public UITable TableHeroGiftSection;
    public UITable TableHeroSkilSection;
    public UITable TableHeroAttrSection;
    public UITable TableHeroTypeSection;
    public UITable TableHeroArtiSection;
    public UITable TableHeroDestSection;
    public UITable TableHeroAtlasSection;

    /// <summary>
    /// Eight content tables, one per section name above; an NGUI UITable lays out its children, and
    /// after children change, its layout is refreshed through Reposition.
    /// </summary>
    public UITable TableHeroDescriptions;
    public UITable TableHeroGifts;
    public UITable TableHeroSkills;
    public UITable TableHeroAttritubes;
    public UITable TableHeroTypes;
    public UITable TableHeroArtifacts;
    public UITable TableHeroDestiny;
    public UITable TableHeroAtlas;

    /// <summary>
    /// Only seven section objects exist: there is a TableHeroAtlasSection table but no matching
    /// atlas section GameObject.
    /// </summary>
    public GameObject GoHeroIntrSection;
    public GameObject GoHeroGiftSection;
    public GameObject GoHeroSkilSection;
    public GameObject GoHeroAttrSection;
    public GameObject GoHeroTypeSection;
    public GameObject GoHeroArtiSection;
    public GameObject GoHeroDestSection;

    public UILabel HeroDesc;
    public UILabel HPGrow;
    public UILabel OutSideAtk;
    public UILabel InSideAtk;
    public UILabel OutSideDef;
    public UILabel InSideDef;
    public UILabel LabOneSkillDescription;
    public GameObject TalentCtr;
    public GameObject TalentItem;
    public GameObject Properties;

    public GameObject AttrObj;
    public GameObject PropObj;
    public GameObject ArtifactObj;
    public GameObject ArtifactItem;
    public GameObject ArtifactGrid;

    public GameObject GoDestiny;

    /// <summary>
    /// Unity calls this private Awake by name once per instance, before Start, when the GameObject
    /// is first active, even if the component itself is disabled; renaming it stops the call.
    /// </summary>
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
