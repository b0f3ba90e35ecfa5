/*
 * Holds an icon, two labels and a congratulation object, and binds its GameObject to
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataCrossPvpUpgradeFrameWrapper : MonoBehaviour
{
    public UISprite Icon;
    public UILabel Text;
    public UILabel TextCong;
    public GameObject GoCong;
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    // Use this for initialization
    void Start()
    {

    }
}
