/*
 * Groups the serialized references for an equipment information frame: icon sprites, name and
 * level labels, attribute and suit grids with their item templates, a scroll panel and compose
 * objects; Awake registers the game object with the CodeUpdateManager singleton under the runtime
 * class name.
 */
using UnityEngine;

public class XDataEquipItemInformationFrameWrapper : MonoBehaviour
{
    public UISprite Icon;

    public UISprite IconBackGound;

    public UISprite IconBackGoundTex;

    public UILabel EquipName;

    public UILabel Level;

    public UILabel LevelDistinct;

    public UIGrid AttGrid;

    public GameObject AttItem;

    public GameObject ScrollPanel;

    public GameObject SuitTitle;

    public UIGrid SuitGrid;

    public GameObject SuitEquipItem;

    public UIGrid SuitAttGrid;

    public GameObject SuitAttItem;

    public GameObject EquipCompose;

    public GameObject ComposeTable;

    public GameObject ComposeObj;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
