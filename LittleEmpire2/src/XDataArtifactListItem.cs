/*
 * Holds the labels, icon object, button, selection objects and recommend marker of one artifact
 * list row, and binds to CodeUpdateManager during Awake.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using view;

public class XDataArtifactListItem : MonoBehaviour
{
    /// <summary>
    /// Same value as the constant in XDataArtifactListEquipItem, but a separate declaration that
    /// must be changed on its own.
    /// </summary>
    public const int AbsorbQualityWarningLevel = 3;

    public UILabel WearerLabel;

    //Attr Level
    public UILabel[] AttrNameLabels;
    public UILabel PassiveSkillLabel;
    public UILabel EXPLabel;

    public GameObject IconView;

    public GameObject RightButtonObj;
    public UILabel RightButtonLabel;

    public UILabel CountLabel;

    public GameObject ArtifactIndicatorObj;

    public XDataEnhanceInputSelectionContainter SelectionContainer;
    
    public GameObject SelectObj;

    public UILabel SelectCount;

    /// <summary>
    /// Starts null and stays so unless a reference is serialized on the object.
    /// </summary>
    public GameObject RecommendObject = null;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    public XDataArtifactListItem()
    {

    }

    public void OnItemSelect()
    {

    }

    public void OnWearBtn()
    {
        
    }

}
