/*
 * Draws up to three foreground sprites, indexed by level, inside a frame sprite, each sized to a
 * fraction of the frame width. SetProgress sets a width at once. SetProgressWithAnimation caches
 * one start, target and level, then calls PlayAnimation directly or through Invoke after a delay.
 * PlayAnimation arms that level, and Update moves each armed level toward its target by one full
 * bar per second, resizing through SetProgress until all levels are done.
 */
using UnityEngine;

/// <summary>
/// 通用进度条
/// <para>需要三种进度条，必须按照顺序放置联行</para>
/// </summary>
public class ProgressBarView : MonoBehaviour
{
    /// <summary>
    /// 进度条框
    /// </summary>
    public UISprite BarFrameSprite;

    /// <summary>
    /// 进度条前景
    /// </summary>
    public UISprite[] ProgressSprites;

    public float[] Progress;

    private bool startAnimation;
    /// <summary>
    /// 左侧进度条与右侧进度条的左右间隔
    /// </summary>
    public float BarHPadding = 1.0f;

    //点与点间是否靠的够近
    private const float WidthThreshold = 0.5f;

    /// <summary>
    /// Per-level animation state, with one slot for each level 0 to 2; SetProgressWithAnimation
    /// rejects levels past 2.
    /// </summary>
    private float[] aniPorcress = new float[3];
    private float[] targetPorcress = new float[3];
    private bool[] inAniState = new bool[3];

    /// <summary>
    /// Only one pending request is kept: a second call before a delayed PlayAnimation fires
    /// replaces the first.
    /// </summary>
    private float cachedStartProgress;
    private float cachedProgress;
    private int cachedLevel;

    private int[] spriteMinWidth = new int[3];

    /// <summary>
    /// True only while Update calls SetProgress, so those calls do not cancel a pending delayed
    /// PlayAnimation.
    /// </summary>
    private bool updatingAnimation;

    void Start()
    {
        for (var i = 0; i < 3; i++)
        {
            if (i < ProgressSprites.Length && null != ProgressSprites[i] && null != ProgressSprites[i].atlas)
            {
                var sprite = ProgressSprites[i].atlas.GetSprite(ProgressSprites[i].spriteName);
                // A sliced sprite needs at least its left and right borders, so SetProgress
                // switches narrower widths to Simple.
                spriteMinWidth[i] = sprite.borderLeft + sprite.borderRight;
            }
        }
    }
    

    public void SetProgress(float progress, int level = 0)
    {
        // Any pending delayed animation is cancelled, except when Update calls this every
        // frame.
        if (!updatingAnimation)
        {
            CancelInvoke("PlayAnimation");
        }
        if (level < ProgressSprites.Length)
        {
            var sprite = ProgressSprites[level];
            if (progress == 0)
            {
                sprite.gameObject.SetActive(false);
            }
            else
            {
                // Example: frame 200, padding 1 and progress 0.5 give 99 after truncation, and
                // progress above 1 fills the full 199.
                int w = (int)((BarFrameSprite.width - BarHPadding) * (progress <= 1 ? progress : 1));
                sprite.gameObject.SetActive(true);
                if (w < spriteMinWidth[level])
                {
                    sprite.type = UIBasicSprite.Type.Simple;
                }
                else
                {
                    sprite.type = UIBasicSprite.Type.Sliced;
                }
                sprite.width = w;
            }
        }
    }


    /// <summary>
    /// 设置进度条并显示进度变换动画
    /// </summary>
    /// <param name="startProgress">之前进度</param>
    /// <param name="progress">目标进度</param>
    /// <param name="level">跟等级设置的属性，用于决定”升级或者降级“进度颜色</param>
    /// <param name="delay">延时多久进行动</param>
    public void SetProgressWithAnimation(float startProgress, float progress, int level = 0, float delay = 0)
    {
        if (aniPorcress.Length <= level)
        {
            return;
        }
        // Only the top is clamped to 1.
        cachedStartProgress = startProgress <= 1.0 ? startProgress : 1.0f;
        cachedProgress = progress <= 1.0 ? progress : 1.0f;
        cachedLevel = level;
        if (delay == 0)
        {
            PlayAnimation();
        }
        else
        {
            Invoke("PlayAnimation", delay);
        }
    }

    public void PlayAnimation()
    {
        aniPorcress[cachedLevel] = cachedStartProgress;
        targetPorcress[cachedLevel] = cachedProgress;
        inAniState[cachedLevel] = true;
        startAnimation = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (startAnimation)
        {
            bool hasAni = false;
            for (int i = 0; i < aniPorcress.Length; i++)
            {
                if (inAniState[i])
                {
                    // Adds elapsed seconds, so going from 0.2 to 0.8 takes about 0.6 seconds.
                    aniPorcress[i] = aniPorcress[i] + Time.deltaTime;
                    // A target below the start is passed on the first frame, so the bar snaps
                    // straight to it.
                    if (aniPorcress[i] > targetPorcress[i])
                    {
                        aniPorcress[i] = targetPorcress[i];
                        inAniState[i] = false;
                    }
                    else
                    {
                        hasAni = true;
                    }
                    updatingAnimation = true;
                    SetProgress(aniPorcress[i], i);
                    updatingAnimation = false;
                } 
            }
            // The frame that finishes a level still applies its exact target before the animation
            // stops.
            if (!hasAni)
            {
                startAnimation = false;
            }
        }
    }

	void Awake()
	{
		XDataProgressBarView component = this.GetComponent<XDataProgressBarView>();
		if (component != null)
		{
			this.enabled = component.enabled;
			
			this.BarFrameSprite = component.BarFrameSprite;
			this.ProgressSprites = component.ProgressSprites;
			this.Progress = component.Progress;
			this.BarHPadding = component.BarHPadding;
		}
	}
}
