/*
 * Registers itself with CodeUpdateManager in Awake, and stores a float that defaults to 3 plus an
 * inspector-filled GameObject array.
 */
using UnityEngine;

public class XDataBirdController : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public float liftTime = 3f;
    public GameObject[] birds;
}
