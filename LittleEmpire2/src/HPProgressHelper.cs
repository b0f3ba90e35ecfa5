/*
 * Drives one world-space health bar. ChangeHpValueTo sets the target fraction and starts the
 * per-frame animation. Each frame, Update lowers a trailing fraction toward the target, keeps the
 * bar following its owner, sets the UISprite widths, and hides the object once the shown time runs
 * out. UpdatePosition turns the bar toward the camera, eases it toward the owner plus offset, and
 * redraws it through SlicedProgressBar with both fractions. SetCameraTrans must run before any
 * UpdatePosition that has an owner, because cameraTrans and barMesh are dereferenced there.
 */
using UnityEngine;

public class HPProgressHelper : MonoBehaviour
{
    public UISprite AniProgress;

    public UISprite BackGroundBar;

    public UISprite Progress;

    private float targetProgress = 1f;
    private float currentCloseToProgress = 1f;
    private float moveSpeed = 7f;
    #region private
    private bool StartHpAnimation;
    private bool hasAssignField = false;

    private Transform cameraTrans;
    private bool isAddHp;

    private Vector3 offset;

    private Transform ownerTrans;

    private float showCurrentTime;

    /// <summary>
    /// Compared against summed Time.deltaTime, so the bar hides itself after 2000 seconds of
    /// animation.
    /// </summary>
    private const float showTotalTime = 2000f;

    private float targetWidth;

    private int totalWidth;

    private int widthFrom;

    private int widthTo;

    private const int barHeight = 6, barWidth = 50;
    private UISpriteData[] hpBarSpriteData;
    private SlicedProgressBar barMesh;
    private bool isLeftSide;
    
    #endregion

    void Awake()
    {
        CopyField();
        totalWidth = BackGroundBar.width;
    }

    void Start()
    {
        BackGroundBar.height = barHeight;
        Progress.height = barHeight;
        AniProgress.height = barHeight;


        BackGroundBar.width = barWidth;
        Progress.width = barWidth;
        AniProgress.width = barWidth;
    }

	void Update () {
        if (StartHpAnimation)
        {
            // A rise in HP snaps the trailing value up at once, while a drop makes it fall at 0.7
            // per second. Example: falling from 1.0 to a target of 0.6 takes about 0.57 s, and the
            // value then clamps exactly to 0.6.
            if (currentCloseToProgress <= targetProgress)
            {
                currentCloseToProgress = targetProgress;
            }
            else
            {
                currentCloseToProgress -= Time.deltaTime * 0.7f;
            }
            UpdatePosition();

            if (Progress.width != widthTo)
            {
                Progress.width = widthTo;
            }

            showCurrentTime += Time.deltaTime;
            if (showCurrentTime > showTotalTime)
            {
                gameObject.SetActive(false);
                showCurrentTime = 0f;
                StartHpAnimation = false;
                barMesh.active = false;
            }

            // The animated sprite width grows by 1 per frame when healing and shrinks by 0.5 per
            // frame when damaged. It is clamped at widthTo so it never passes it, and widths below
            // 1 become 0.
            if (isAddHp)
            {
                targetWidth += 1f;
                if (targetWidth > widthTo)
                {
                    targetWidth = widthTo;
                }
            }
            else
            {
                targetWidth -= 0.5f;
                if (targetWidth < widthTo)
                {
                    targetWidth = widthTo;
                }
            }
            int round = (int)targetWidth;
            if (round < 1)
            {
                round = 0;
            }
            AniProgress.width = round;
            
        }
	}

    public void SetCameraTrans(Transform tr, UISpriteData[] hpBarSpriteData, SlicedProgressBar barMesh)
    {
        this.hpBarSpriteData = hpBarSpriteData;
        this.barMesh = barMesh;
        cameraTrans = tr;
    }
    public void SetOwner(Transform own, Vector3 off, bool isLeftSide)
    {
        // SetOwner can be called before Awake has run, for example on an object that has never
        // been active, so the sprite references are copied here too; the flag in CopyField limits
        // this to one copy.
        if (Progress == null)
        {
            CopyField();
        }
        ownerTrans = own;
        offset = off;

        this.isLeftSide = isLeftSide;
        // The pivot decides which end stays fixed when widths change; isLeftSide is also passed
        // inverted to DrawProgressBar.
        if (isLeftSide)
        {
            Progress.pivot = UIWidget.Pivot.Left;
            AniProgress.pivot = UIWidget.Pivot.Left;
            Progress.spriteName = "bar_xuetiao03";
        }
        else
        {
            Progress.pivot = UIWidget.Pivot.Right;
            AniProgress.pivot = UIWidget.Pivot.Right;
            Progress.spriteName = "bar_xuetiao02";
        }
    }

    public void UpdatePosition()
    {
        if (null == ownerTrans)
        {
            return;
        }
        transform.forward = cameraTrans.forward;

        Vector3 target = ownerTrans.position + offset;

        // Beyond 0.5 the bar jumps to the target. Between 0.01 and 0.5 it covers deltaTime * 7 of
        // the remaining gap each frame. Within 0.01 it stays put but is still redrawn.
        float dis = Vector3.Distance(transform.position, target);

        if (dis > 0.5f)
        {
            transform.position = target;
        }
        else
        {
            if (dis > 0.01f)
            {
                
                Vector3 currentDis = target - transform.position;
                Vector3 tempPos = transform.position + currentDis * Time.deltaTime * moveSpeed;
                Vector3 nowDis = target - tempPos;
                // A negative dot product means the step went past the target, which happens when
                // deltaTime * 7 exceeds 1; for example deltaTime 0.2 gives 1.4. The bar is then
                // placed on the target.
                if (Vector3.Dot(currentDis,nowDis) < 0.0f)
                {
                    tempPos = target;
                }
                transform.position = tempPos;
            }
        }
        barMesh.DrawProgressBar(cameraTrans, transform.position, 0.6f, 0.08f, hpBarSpriteData, targetProgress, !isLeftSide, currentCloseToProgress);
    }

    public void HideProgressBar()
    {
        if (barMesh != null)
        {
            barMesh.active = false;
        }
    }

    public void ChangeHpValueTo(float from, float to, bool forceSet)
    {
        // An unchanged value is ignored unless forced; forcing also snaps the trailing fraction,
        // so no drain animation plays.
        if (from == to && !forceSet)
        {
            return;
        }
        gameObject.SetActive(true);

        targetProgress = to;//进度条整体到达指定目标

        if (forceSet)
        {
            currentCloseToProgress = targetProgress;
        }

        UpdatePosition();
        StartHpAnimation = true;
    }


    private void CopyField()
    {
        if (hasAssignField)
        {
            return;
        }
        var hpProgress = GetComponent<XDataHPProgressHelper>();
        if (hpProgress != null)
        {
            enabled = hpProgress.enabled;
            AniProgress = hpProgress.AniProgress;
            BackGroundBar = hpProgress.BackGroundBar;
            Progress = hpProgress.Progress;
        }
        hasAssignField = true;
    }
}
