/*
 * Keeps the material grid, a material item, the formation item and the SynthsisButton collider,
 * and registers itself with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataFormationSynthItem : MonoBehaviour
{
    public UnityEngine.GameObject MaterialGrid;
    public UnityEngine.GameObject MaterialItem;
    public UnityEngine.GameObject FormationItem;
    public UnityEngine.BoxCollider SynthsisButton;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }

    public void OnSynthsis()
    {
    }
}
