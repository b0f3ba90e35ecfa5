/*
 * Holds one application row's display objects, accept button and an integer ID, binding its
 * GameObject to CodeUpdateManager during Awake.
 */
using UnityEngine;

public class XDataAllianceApplyItem : MonoBehaviour
{

    public GameObject Pic;
    public GameObject Name;
    public GameObject Location;
    public GameObject State;
    public GameObject Level;
    public UIButton BtnAccept;
    public int ID;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
