/*
 * Count, cost, before and after name and attribute labels, target and cost icons, and a gold label
 * for a gem synthesis frame; Awake binds the game object to CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemSynthesisFrameWrapper : MonoBehaviour
{
    public UILabel SynthesisNum;

    public UILabel CostNum;

    public UISprite TargetIcon;

    public UISprite CostIcon;

    public UILabel BeforeName;

    public UILabel AfterName;

    public UILabel BeforeAtt;

    public UILabel AfterAtt;

    public UILabel Gold;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
