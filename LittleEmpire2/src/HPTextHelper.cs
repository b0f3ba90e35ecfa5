/*
 * Drives one floating combat-text item. StartMove picks a motion mode and a colour scheme from the
 * show type and places the item. It then either writes the text straight into the UILabel (skill,
 * miss, energy, buff) or caches it, so that Update draws it each frame through the shared
 * ScaleLabel with a short scale pulse. Update moves the transform according to the mode. The item
 * stops when the cached text's timer runs out or when Finish is called. SetCameraTrans must run
 * before StartMove, because StartMove touches the ScaleLabel it supplies.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.LogicObjs;
using Assets.Scripts.Base.Util;
public class HPTextHelper : MonoBehaviour
{
    /// <summary>
    /// Phases of the skill-name motion; eBlink uses only eMoveStep1 and then parks in eStop.
    /// </summary>
    private enum EMoveingState
    {
        eMoveStep1,
        eStop,
        eMoveStep2,
    }
    /// <summary>
    /// Skill-name timing: rise for Step1MoveTime seconds, pause for StopTime, then keep rising;
    /// Step2ColorTime is the length of the colour tween that ColorTweenOver starts.
    /// </summary>
    private const float Step2ColorTime = 0.25f;
    private const float Step1MoveTime = 1.5f;
    private const float StopTime = 0.5f;
    private const float Step1MoveSpeed = 1f;
    private const float Step2MoveSpeed = 1f;

    //大法术落下的消失时间
    private const float BigSpellBlinkTime = 0.1f;
    private const float BigSpellSpeed = 1f;

    /// <summary>
    /// Step2Color is the start and Step1Color the end of the colour tween played by ColorTweenOver;
    /// channels are 0–255 values divided by 255.
    /// </summary>
    private readonly Color Step1Color = new Color(253.0f / 255f, 245.0f / 255f, 37.0f / 255f);
    private readonly Color Step2Color = new Color(50.0f / 255f, 255.0f / 255f, 50.0f / 255f);

    public HPTextContainerWrapper Wrapper;
    public TweenAlpha alphaScript;
    public TweenColor colorScript;
    public FastUILabel label;
    /// <summary>
    /// Gates all of Update. RealStart sets it; Finish, StartMove (while it reconfigures) and the
    /// expiry of the scale label's timer clear it.
    /// </summary>
    private bool started = false;
    private EHpTextMoveType moveType;
    private EMoveingState moveingState;
    /// <summary>
    /// Seconds spent in the current moveingState; reset to 0 on each state change and by StartMove
    /// for the modes that use it.
    /// </summary>
    private float MoveingTimer = 0f;
    /// <summary>
    /// Counts ColorTweenOver calls since the last skill-name StartMove; only the first call starts
    /// the colour tween.
    /// </summary>
    private int ColorFinishIndex = 0;

    //scale label
    private const float bigFontScale = 1.5f;
    private UISpriteData[] ScaleLabelSpriteData;
    private ScaleLabel Sl;
    private Transform cameraTrans;

    /// <summary>
    /// Text drawn through the ScaleLabel; it is empty when the text went straight into the UILabel,
    /// and Update uses that to choose between the two paths.
    /// </summary>
    private string CacheText;
    /// <summary>
    /// Seconds left for scale-label drawing, counted down from 1 in Update.
    /// </summary>
    private float SlTime = 1f;
    private Color CacheClr;
    /// <summary>
    /// Multiplier on the pulse scale; it is 1 except for eBigSpellHit, which uses bigFontScale.
    /// </summary>
    private float addScale = 1f;
    /// <summary>
    /// Decays from 1 toward 0 over time; in eBlink its square scales the rise speed.
    /// </summary>
    private float speeder = 1f;

    /// <summary>
    /// Passed through to DrawScaleLabel; show types that do not set it keep the value from the
    /// previous StartMove.
    /// </summary>
    private int LabelType;

    private void Update()
    {
        if (started)
        {
            //往上移动
            if (moveType == EHpTextMoveType.eStraigtUpward)
            {
                speeder -= Time.deltaTime;
                if (speeder < 0)
                {
                    speeder = 0;
                }
                // Plain rise at one unit per second in local space.
                transform.localPosition += Vector3.up * Time.deltaTime * 1f;
            }
            else if (moveType == EHpTextMoveType.eStraigtUpwardForBigSpell)
            {
                speeder -= Time.deltaTime * 2;
                if (speeder < 0)
                {
                    speeder = 0;
                }
            }
            else if (moveType == EHpTextMoveType.eSkillName)
            {
                //先往上移动1.5秒
                if (moveingState == EMoveingState.eMoveStep1)
                {
                    // Step 1: rise for Step1MoveTime (1.5 s), then reset the timer and pause.
                    MoveingTimer += Time.deltaTime;
                    if (MoveingTimer > Step1MoveTime)
                    {
                        moveingState = EMoveingState.eStop;
                        MoveingTimer = 0f;
                    }
                    transform.localPosition += Vector3.up * Step1MoveSpeed * Time.deltaTime;
                }
                else if (moveingState == EMoveingState.eStop)
                {
                    // Pause for StopTime (0.5 s) before the open-ended second rise.
                    MoveingTimer += Time.deltaTime;
                    if (MoveingTimer > StopTime)
                    {
                        moveingState = EMoveingState.eMoveStep2;
                        MoveingTimer = 0f;
                    }
                }
                else if (moveingState == EMoveingState.eMoveStep2)
                {
                    // Step 2 has no end condition; the item keeps rising for as long as started
                    // stays true.
                    transform.localPosition += Vector3.up * Step2MoveSpeed * Time.deltaTime;
                }
            }
            else if (moveType == EHpTextMoveType.eBlink)
            {
                if (moveingState == EMoveingState.eMoveStep1)
                {
                    // Eased rise: speeder falls by 2 per second and the step is scaled by speeder
                    // squared. For example, after 0.05 s speeder is 0.9 and the rise runs at 0.81
                    // units per second.
                    speeder -= Time.deltaTime * 2;
                    if (speeder < 0)
                    {
                        speeder = 0;
                    }
                    transform.localPosition += Vector3.up * Time.deltaTime * 1f * speeder * speeder;
                    MoveingTimer += Time.deltaTime;
                    // After BigSpellBlinkTime (0.1 s) the label is hidden and the wrapper is
                    // notified. Switching to eStop makes this happen only once, because the eBlink
                    // branch ignores every other state.
                    if (MoveingTimer > BigSpellBlinkTime)
                    {
                        moveingState = EMoveingState.eStop;
                        label.alpha = 0f;
                        //消失
                        Wrapper.OneDeadItemBack();
                    }
                }
            }

            // Cached text is drawn through the ScaleLabel for one second while the UILabel stays
            // disabled; without cached text the UILabel is re-enabled and shows its own text.
            if (!string.IsNullOrEmpty(CacheText))
            {
                SlTime -= Time.deltaTime;
                if (SlTime > 0)
                {
                    float Scale = 1f;
                    float END_TIME = 1f;

                    // Pulse over the first 0.2 s: scale climbs from 1 to 2 while SlTime falls from
                    // 1 to 0.9, falls back to 1 by 0.8, then stays at 1. For example, SlTime 0.95
                    // gives 1 + 0.05/0.1 = 1.5, and with addScale 1.5 the drawn scale is 2.25.
                    if (SlTime > 0.9f)
                    {
                        Scale = 1f + (1f - SlTime) / (END_TIME - 0.9f);
                    }
                    else if (SlTime > 0.8f && SlTime <= 0.9f)
                    {
                        Scale = 1f + (SlTime - 0.8f) / (0.9f - 0.8f);
                    }
                    else
                    {
                        Scale = 1f;
                    }

                    CacheClr = Color.white;
                    Sl.DrawScaleLabel(CacheText, cameraTrans, transform.position, 0.165f, 0.22f, ScaleLabelSpriteData,CacheClr, Scale * addScale,LabelType);
                }
                else
                {
                    // Timer expired: hide the scale label and stop updating this item.
                    Sl.active = false;
                    started = false;
                }
                if (label.enabled == true)
                {
                    label.enabled = false;
                }
            }
            else
            {
                if (label.enabled == false)
                {
                    label.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Stops the item at once: hides the scale label, halts Update and clears the label text.
    /// </summary>
    public void Finish()
    {
        Sl.active =false;
        started = false;
        label.text = null;
    }

    /// <summary>
    /// Supplies the camera transform, sprite data and ScaleLabel used by the cached-text path; must
    /// be called before StartMove, which deactivates the ScaleLabel.
    /// </summary>
    public void SetCameraTrans(Transform tr, UISpriteData[] slSpriteData, ScaleLabel mesh)
    {
        ScaleLabelSpriteData = slSpriteData;
        Sl = mesh;
        cameraTrans = tr;
        label.text = string.Empty;
    }

    /// <summary>
    /// Reconfigures the item from scratch so it can be reused. The two switches on showType choose
    /// motion and styling separately, and the position argument is applied after both.
    /// </summary>
    public void StartMove(Vector3 position, string text, EHPShowType showType, VALRORIO.DamageType damageType, EHPFontType fontType)
    {
        this.started = false;
        speeder = 1f;
        SlTime = 1f;
        addScale = 1f;
        Sl.active = false;

        // Drops any RealStart still queued by Invoke from an earlier start.
        CancelInvoke();
        switch(showType)
        {
            case EHPShowType.eSkill:
                //带渐变的技能名称
                label.gradientTop = Color.white;
                label.gradientBottom = Color.gray;
                moveType = EHpTextMoveType.eSkillName;
                break;
            case EHPShowType.eBuff:
            case EHPShowType.eBigSpellHit:
                transform.position += Vector3.up * 0.4f;
                moveType = EHpTextMoveType.eStraigtUpwardForBigSpell;
                break;
            case EHPShowType.eBigSpellHitBlink:
                transform.position += Vector3.up * 0.3f;
                moveType = EHpTextMoveType.eBlink;
                break;
            case EHPShowType.eEnergy:
                transform.position += Vector3.up * 0.3f;
                moveType = EHpTextMoveType.eStraigtUpward;
                break;
            default:
                moveType = EHpTextMoveType.eStraigtUpward;
                break;
        }

        Color gradientTop = Color.white;
        Color gradientBottom = Color.white;
        string prefix = string.Empty;

        // Styling per show type: gradient, draw depth, label height and LabelType. Show types
        // without a case keep white gradients and the depth, height and LabelType the label
        // already had.
        switch (showType)
        {
            case EHPShowType.eIncreaseHpByWarrior:
            case EHPShowType.eIncreaseHpByHero:
                gradientTop = new Color(171.0f / 255, 248.0f / 255, 136.0f / 255);
                gradientBottom = new Color(68.0f / 255, 184.0f / 255, 0.0f / 255);
                label.depth = 1;
                label.height = 18;
                prefix = "+";
                LabelType = 1;
                break;
            case EHPShowType.eDecreaseHpByHero:
                gradientTop = new Color(252.0f / 255f, 102.0f / 255f, 86.0f / 255f);
                gradientBottom = new Color(255.0f / 255f, 143.0f / 255f, 61.0f / 255f);
                label.depth = 4;
                label.height = 18;
                LabelType = 3;
                break;
            case EHPShowType.eDecreaseHpByWarrior:
                gradientTop = new Color(255.0f / 255f, 243.0f / 255f, 149.0f / 255f);
                gradientBottom = new Color(255.0f / 255f, 205.0f / 255f, 105.0f / 255f);
                label.depth = 3;
                label.height = 18;
                LabelType = 3;
                break;
            case EHPShowType.eMiss:
                gradientTop = new Color(252.0f / 255f, 137.0f / 255f, 48.0f / 255f);
                gradientBottom = new Color(254.0f / 255f, 51.0f / 255f, 53.0f / 255f);
                label.depth = 2;
                label.height = 18;
                break;
            case EHPShowType.eSkill:
                gradientTop = new Color(50.0f / 255f, 255.0f / 255f, 50.0f / 255f);
                gradientBottom = new Color(50.0f / 255f, 255.0f / 255f, 50.0f / 255f);
                label.depth = 5;
                label.height = 22;
                break;
            case EHPShowType.eBuff:
                gradientTop = new Color(50.0f / 255f, 5.1f, 255.0f / 255f);
                gradientBottom = new Color(50.0f / 255f, 5.1f, 255.0f / 255f);
                label.depth = 5;
                label.height = 22;
                break;
            case EHPShowType.eGoodEffectAdd:
                gradientTop = new Color(171.0f / 255, 248.0f / 255, 136.0f / 255);
                gradientBottom = new Color(68.0f / 255, 184.0f / 255, 0.0f / 255);
                label.depth = 1;
                label.height = 18;
                prefix = "+";
                LabelType = 2;
                break;
            case EHPShowType.eBadEffectAdd:
                gradientTop = new Color(252.0f / 255f, 137.0f / 255f, 48.0f / 255f);
                gradientBottom = new Color(254.0f / 255f, 51.0f / 255f, 53.0f / 255f);
                label.depth = 4;
                label.height = 18;
                prefix = "-";
                LabelType = 2;
                break;
            case EHPShowType.eBigSpellHit:
                //大法术掉血
                if (damageType == VALRORIO.DamageType.Critical)
                {
                    gradientTop = new Color(255.0f / 255f, 243.0f / 255f, 149.0f / 255f);
                    gradientBottom = new Color(255.0f / 255f, 205.0f / 255f, 105.0f / 255f);
                    label.height = 35;
                    LabelType = 2;
                }
                else
                {
                    gradientTop = new Color(252.0f / 255f, 102.0f / 255f, 86.0f / 255f);
                    gradientBottom = new Color(255.0f / 255f, 143.0f / 255f, 61.0f / 255f);
                    label.height = 30;
                    LabelType = 2;
                }
                addScale = bigFontScale;
                label.depth = 4;
                label.alpha = 1;
                break;
            case EHPShowType.eBigSpellHitBlink:
                //大法术掉血(震动)
                if (damageType == VALRORIO.DamageType.Critical)
                {
                    gradientTop = new Color(255.0f / 255f, 243.0f / 255f, 149.0f / 255f);
                    gradientBottom = new Color(255.0f / 255f, 205.0f / 255f, 105.0f / 255f);
                    // UnityEngine.Random.Range with int arguments excludes the upper bound, so
                    // critical hits get heights 63 to 69 and normal hits 43 to 49.
                    label.height = UnityEngine.Random.Range(63, 70);
                    LabelType = 2;
                }
                else
                {
                    gradientTop = new Color(252.0f / 255f, 102.0f / 255f, 86.0f / 255f);
                    gradientBottom = new Color(255.0f / 255f, 143.0f / 255f, 61.0f / 255f);
                    label.height = UnityEngine.Random.Range(43, 50);
                    LabelType = 2;
                }
                label.depth = 6;
                label.alpha = 1;
                break;
            case EHPShowType.eEnergy:
                gradientTop = new Color(0.0f / 255f, 223.0f / 255f, 255.0f / 255f);
                gradientBottom = new Color(0.0f / 255f, 223.0f / 255f, 255.0f / 255f);
                label.depth = 6;
                label.height = 18;
                label.alpha = 1;
                LabelType = 1;
                break;
        }

        transform.position = position;
        // Only these four show types render through the UILabel with the chosen gradient and
        // prefix; every other type leaves a placeholder in the label and caches the text for the
        // ScaleLabel path in Update.
        if (showType == EHPShowType.eSkill ||
            showType == EHPShowType.eMiss ||
            showType == EHPShowType.eEnergy ||
            showType == EHPShowType.eBuff)
        {
            label.gradientTop = gradientTop;
            label.gradientBottom = gradientBottom;
            label.text = prefix + text;
            label.RequestRebuild();
            
            CacheText = string.Empty;
        }
        else
        {
            label.text = ".";
            CacheText = text;
        }

        // Alpha fade per mode. Straight-up damage fades over 0.6 s at once; other straight-up text
        // waits 0.3 s and fades over 0.3 s, so both end at 0.6 s. Big-spell text waits 1 s and
        // fades over 0.7 s.
        switch (moveType)
        {
            case EHpTextMoveType.eNotMove:
                break;
            case EHpTextMoveType.eStraigtUpward:
                alphaScript.ResetToBeginning();
                if (showType == EHPShowType.eDecreaseHpByWarrior || showType == EHPShowType.eDecreaseHpByHero)
                {
                    alphaScript.duration = 0.6f;
                    alphaScript.delay = 0f;
                }
                else
                {
                    alphaScript.duration = 0.3f;
                    alphaScript.delay = 0.3f;
                }
                alphaScript.PlayForward();
                colorScript.enabled = false;
                // Started through Invoke rather than directly, so CancelInvoke in a later
                // StartMove can drop it.
                Invoke("RealStart", 0f);
                break;
            case EHpTextMoveType.eStraigtUpwardForBigSpell:
                alphaScript.ResetToBeginning();
                alphaScript.duration = 0.7f;
                alphaScript.delay = 1f;
                alphaScript.PlayForward();
                colorScript.enabled = false;
                RealStart();
                break;
            case EHpTextMoveType.eSkillName:
                alphaScript.ResetToBeginning();
                alphaScript.duration = 0.6f;
                alphaScript.delay = 0.3f;
                alphaScript.PlayForward();
                colorScript.enabled = false;
                // Resets the colour-tween counter and the phase timer so a reused item replays the
                // full rise-pause-rise sequence.
                ColorFinishIndex = 0;
                MoveingTimer = 0f;
                moveingState = EMoveingState.eMoveStep1;
                RealStart();
                break;
            case EHpTextMoveType.eBlink:
                alphaScript.duration = 0.7f;
                alphaScript.delay = 0f;
                colorScript.enabled = false;
                alphaScript.ResetToBeginning();
                MoveingTimer = 0f;
                moveingState = EMoveingState.eMoveStep1;
                RealStart();
                break;
        }
    }

    private void RealStart()
    {
        started = true;
    }


    /// <summary>
    /// Only the first call after a skill-name start replays the colour tween from Step2Color to
    /// Step1Color over 0.25 s; later calls only increase the counter.
    /// </summary>
    public void ColorTweenOver()
    {
        if (ColorFinishIndex == 0)
        {
            colorScript.enabled = true;
            colorScript.from = Step2Color;
            colorScript.to = Step1Color;
            colorScript.duration = Step2ColorTime;
            colorScript.ResetToBeginning();
            colorScript.PlayForward();
        }
        ColorFinishIndex++;
    }

    /// <summary>
    /// Takes references from an XDataHPTextHelper on the same object; the wrapper component is
    /// looked up on the referenced object and added there if missing.
    /// </summary>
    private void Awake()
    {
        XDataHPTextHelper data = GetComponent<XDataHPTextHelper>();
        if (data != null)
        {
            this.enabled = data.enabled;
            if (data.Wrapper != null)
            {
                Wrapper = data.Wrapper.gameObject.GetComponent<HPTextContainerWrapper>();
                if (Wrapper == null)
                {
                    Wrapper = data.Wrapper.gameObject.AddComponent<HPTextContainerWrapper>();
                }
            }
            alphaScript = data.alphaScript;
            colorScript = data.colorScript;
            label = data.label;
        }
    }
}
