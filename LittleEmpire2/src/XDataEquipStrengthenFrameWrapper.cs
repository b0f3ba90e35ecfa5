/*
 * Holds references for an equipment strengthen frame: icon and name widgets, level, max level and
 * user labels, a star template with its parent, before and after level labels, a gold label, and
 * label arrays for attribute names with before and after values. Awake binds the game object to
 * CodeUpdateManager by runtime type name.
 */
using UnityEngine;

public class XDataEquipStrengthenFrameWrapper : MonoBehaviour
{
    public UISprite Icon;

    public UISprite IconBackGound;

    public UISprite IconBackGoundTex;

    public UILabel EquipName;

    public UILabel Level;

    public UILabel MaxLevel;

    public UILabel User;

    public GameObject Star;

    public GameObject StarParent;

    public UILabel BeforeLevel;

    public UILabel AfterLevel;

    public UILabel Gold;

    public UILabel[] AttNames;

    public UILabel[] AttBefore;

    public UILabel[] AttAfter;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
