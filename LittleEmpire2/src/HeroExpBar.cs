/*
 * Animates an experience bar sprite whose width follows a 0–1 fill fraction between a configured
 * minimum and maximum pixel width. Callers set the width range first, queue fill through
 * AddPercentWithAnime, and drive the animation by calling Update each frame with elapsed time.
 * Queued fill drains into the bar, wrapping to zero and raising the level-up callback whenever a
 * full bar still has fill left, and the finish callback fires once the queue empties.
 */
using System;
using UnityEngine;

public class HeroExpBar
{
    public UISprite SpriteBar;
    private int maxWidth;
    private int minWidth;
    public float percentage;
    private float addPercentage;

    private System.Action levelUpCallback;
    private System.Action addAnimeFinishCallback;
    private bool levelUp;
    private int speedLevel;

    public void setWidthRange(int min, int max)
    {
        maxWidth = max;
        minWidth = min;
    }

    /// <summary>
    /// Width is maxWidth times percent, truncated. The sprite hides unless that width exceeds half
    /// of minWidth (integer-halved), and a visible bar is clamped to minWidth..maxWidth. With max
    /// 200 and min 20, 0.05 gives 10 and is hidden, while 0.08 gives 16 and shows at 20.
    /// </summary>
    public void SetPercent(float percent)
    {
        percentage = percent;
        int width = (int)(maxWidth * percent);
        SpriteBar.gameObject.SetActive(width > minWidth / 2);
        if (width < minWidth)
        {
            SpriteBar.width = minWidth;
        }
        else
        {
            SpriteBar.width = Mathf.Min(width, maxWidth);
        }
    }

    public void SetLevelUpCallback(Action act)
    {
        this.levelUpCallback = act;
    }

    public void SetAddAnimeFinishCallback(Action act)
    {
        this.addAnimeFinishCallback = act;
    }

    public void AddPercentWithAnime(float percent)
    {
        addPercentage += percent;
        // The speed tier is fixed here from the whole pending amount, and Update does not lower it
        // as the queue drains.
        speedLevel = Mathf.FloorToInt(addPercentage);
    }

    public void Update(float delta)
    {
        if (addPercentage > 0 || levelUp)
        {
            float speed = 3;
            // Fill per second grows by 3 per tier and caps at 20. For example, 2.5 queued gives
            // tier 2 and speed 9, so a 0.1 second frame adds 0.9.
            speed = Math.Min(speed * (speedLevel+1), 20);
            float change = speed * delta;
            if (levelUp)
            {
                SetPercent(0);

                if (levelUpCallback != null)
                {
                    levelUpCallback();
                }
                levelUp = false;
            }

            bool finished = false;
            if (addPercentage - change <= 0)
            {
                change = addPercentage;
                finished = true;
            }
            if (percentage + change >= 1)
            {
                change = 1 - percentage;
                SetPercent(1);
                // The flag is set only while progress beyond float rounding remains, so ending on
                // a full bar leaves it full with no level-up, and drops the rounding remainder.
                finished = addPercentage - change <= 0.000001f;
                levelUp = !finished;
            }
            else
            {
                SetPercent(percentage + change);
            }
            addPercentage = finished ? 0 : addPercentage - change;
            
            if (finished && addAnimeFinishCallback != null)
            {
                addAnimeFinishCallback();
            }
        }
    }
}
