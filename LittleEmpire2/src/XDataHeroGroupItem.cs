/*
 * Holds a title label and four numbered name and description label pairs, and registers itself
 * with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataHeroGroupItem : MonoBehaviour
{
    public UILabel Name;
    public UILabel Name1;
    public UILabel Desc1;
    public UILabel Name2;
    public UILabel Desc2;
    public UILabel Name3;
    public UILabel Desc3;
    public UILabel Name4;
    public UILabel Desc4;
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
