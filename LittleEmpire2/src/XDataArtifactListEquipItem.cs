/*
 * Holds the labels, rich icon view and selection container of one equipment list row, and binds
 * its GameObject to CodeUpdateManager on Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using view;

public class XDataArtifactListEquipItem : MonoBehaviour
{
    /// <summary>
    /// Declared again with the same value in XDataArtifactListItem, so the two constants do not
    /// change together.
    /// </summary>
    public const int AbsorbQualityWarningLevel = 3;

    public UILabel NameLabel;
    public UILabel WearerLabel;

    //Attr Level
    public UILabel[] AttrNameLabels;
    public UILabel PassiveSkillLabel;
    public UILabel EXPLabel;

    public XDataRichIconView IconView;

    public UILabel RightButtonLabel;

    public XDataEnhanceInputSelectionContainter SelectionContainer;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization 
    void Start ()
    {
    }
}
