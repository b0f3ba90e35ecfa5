using UnityEngine;

/// <summary>
/// Holds the city cutscene's skip button and click collider; CGCityHandler copies them in Awake.
/// </summary>
public class XDataCGCityHandler : MonoBehaviour
{
    public GameObject SkipButton;
    public BoxCollider collider;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
