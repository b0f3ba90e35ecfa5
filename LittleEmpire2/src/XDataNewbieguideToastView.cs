/*
 * Holds a camera object, a text object and a message label, and binds to CodeUpdateManager during
 * Awake.
 */
using UnityEngine;

public class XDataNewbieguideToastView : MonoBehaviour
{

    public GameObject CamGo = null;

    public GameObject TextObj=null;

    public UILabel MessageLabel;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
