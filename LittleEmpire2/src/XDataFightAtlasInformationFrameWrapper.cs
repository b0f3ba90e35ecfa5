/*
 * No fields; Awake only registers the game object with CodeUpdateManager under the runtime class
 * name.
 */
using UnityEngine;

public class XDataFightAtlasInformationFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
