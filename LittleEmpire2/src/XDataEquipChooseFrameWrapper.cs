/*
 * Holds a weapon grid with template, a suggestion grid with item, the current equip object, two
 * text objects and a default tip object. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipChooseFrameWrapper : MonoBehaviour
{
    public GameObject WeaponGrid;
    public GameObject TemplateItem;
    public GameObject SuggestGrid;
    public GameObject SuggestItem;
    public GameObject MyEquip;
    public GameObject NoCurrentEquipText;
    public GameObject SuggsetEquipText;

    public GameObject LabDefaultTip;    //简单的文本，因为是绝对定位，会跟随window大小变动而位置不正，故使用单独的物件
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);

    }
}
