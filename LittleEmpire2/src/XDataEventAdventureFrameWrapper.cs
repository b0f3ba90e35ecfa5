/*
 * Holds per-entry arrays for an adventure frame (names, open times, challenge counts, open marks,
 * hero anchors, active and inactive edge objects) plus a title label, and binds the game object to
 * CodeUpdateManager on Awake. Its Start, three entry-button handlers and world boss handler have
 * empty bodies.
 */
using UnityEngine;

public class XDataEventAdventureFrameWrapper : MonoBehaviour
{
    public UILabel[] NameLabels;

    public UILabel[] OpenTimeLabels;

    public UILabel[] ChallengeLabels;

    public GameObject[] OpenMarkObjs;

    public Transform[] HeroAnchors;

    public GameObject[] EdgeActiveObjs;

    public GameObject[] EdgeInactiveObjs;

    public UILabel TitleLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }

    public void OnEntryButton0()
    {
    }

    public void OnEntryButton1()
    {
    }

    public void OnEntryButton2()
    {
    }

    public void OnWorldBossClick()
    {
    }
}
