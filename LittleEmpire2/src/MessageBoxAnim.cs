/*
 * Message box component whose only active step is Awake, which copies the enabled flag and the Frm
 * object from an XDataMessageBoxAnim on the same object when one exists; its other Unity callbacks
 * have empty bodies.
 */
using UnityEngine;

public class MessageBoxAnim : MonoBehaviour
{
    private float AnimationTime = 0.2f;
    private float HalfAnimationTime = 0.1f;
    public GameObject Frm;

    private float T;
    private UIPanel P;
    private Vector3 Scale = new Vector3(1f, 1f, 1f);
    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    private void Awake()
    {
        XDataMessageBoxAnim data = GetComponent<XDataMessageBoxAnim>();
        if (data != null)
        {
            this.enabled = data.enabled;
            Frm = data.Frm;
        }
    }
}
