/*
 * Holds result and title labels, reward and kill-enemy grids, a template object, and coin and kill
 * objects with a kill label for an adventure result frame; Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataEventAdventrueResultFrameWrapper : MonoBehaviour
{
    public UILabel ResultLabel;

    public GameObject TemplateObj;

    public UIGrid RewardGrid;

    public UIGrid KillEnemyGrid;

    public GameObject CoinObj;

    public GameObject KillObj;

    public UILabel KillLabel;

    public UILabel TitleLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
