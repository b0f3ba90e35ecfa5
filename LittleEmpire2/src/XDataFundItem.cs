/*
 * Holds the RewardMojo and Lv labels and the Btn, GotBtn and LockBtn objects of one row, and
 * registers itself with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataFundItem : MonoBehaviour
{
    public UILabel RewardMojo;
    public UILabel Lv;
    public UnityEngine.GameObject Btn;
    public UnityEngine.GameObject GotBtn;
    public UnityEngine.GameObject LockBtn;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
