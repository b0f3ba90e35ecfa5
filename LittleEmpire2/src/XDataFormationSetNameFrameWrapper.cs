/*
 * Only an input field for a formation name, plus registration with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataFormationSetNameFrameWrapper : MonoBehaviour
{
    public UIInput InputName;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
