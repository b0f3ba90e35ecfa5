/*
 * Level, name and icon objects for a head info display; Awake binds the game object to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataHeadInfoWrapper : MonoBehaviour
{
    public GameObject Level;

    public GameObject Name;

    public GameObject Icon;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
