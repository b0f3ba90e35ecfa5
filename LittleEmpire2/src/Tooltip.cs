using UnityEngine;
using LittleEmpire2;

/// <summary>
/// 对UITooltip的改动，支持动态控制提示文字。
/// </summary>
public class Tooltip : UITooltip
{

    /// <summary>
    /// Differs from the base class by showing the given string as-is. Null or empty text sets the
    /// fade target to 0, which hides the tooltip.
    /// </summary>
    protected override void SetText(string tooltipText)
    {
        if (text != null && !string.IsNullOrEmpty(tooltipText))
        {
            mTarget = 1f;

            if (text != null)
            {
                // 动态控制提示文字
                text.text = tooltipText;
            }

            mPos = Input.mousePosition;

            // Calculate the dimensions of the tooltip
            if (background != null)
            {
                Transform left = text.transform;
                Vector3 pos = left.localPosition;
                Vector3 scale = left.localScale;
                mSize = text.printedSize;
                mSize.x *= scale.x;
                mSize.y *= scale.y;

                Vector4 border = background.border;
                // Padding is the border on both sides plus twice the text's inset beyond the
                // border, e.g. 10 + 10 + (14 - 10) * 2 = 28.
                mSize.x += border.x + border.z + (pos.x - border.x) * 2f;
                mSize.y += border.y + border.w + (-pos.y - border.y) * 2f;

                background.width = Mathf.RoundToInt(mSize.x);
                background.height = Mathf.RoundToInt(mSize.y);
            }

            // If a camera was specified, assume that we're dealing with screen-space tooltips
            if (uiCamera != null)
            {
                // Since the screen can be of different than expected size, we want to convert
                // mouse coordinates to view space, respecting aspect ratio and switching to percent.
                mPos.x = Mathf.Clamp01(mPos.x / Screen.width);
                mPos.y = Mathf.Clamp01(mPos.y / Screen.height);
                // Converts the tooltip's pixel size into a fraction of the screen, so the clamp
                // below can work in viewport units.
                float val = uiCamera.orthographicSize / mTrans.parent.lossyScale.y;
                float size = Screen.height * 0.5f / val;
                Vector2 ss = new Vector2(size * mSize.x / Screen.width, size * mSize.y / Screen.height);

                // Clamp the position so the tooltip never goes off-screen
                mPos.x = Mathf.Min(mPos.x, 1f - ss.x);
                // The tooltip hangs below and to the right of the cursor, so the clamp limits x
                // from the right and y from the bottom.
                mPos.y = Mathf.Max(mPos.y, ss.y);

                // Update the position
                mTrans.position = uiCamera.ViewportToWorldPoint(mPos);
                // Rounding the local position to whole units keeps the text pixel-aligned.
                mPos = mTrans.localPosition;
                mPos.x = Mathf.Round(mPos.x);
                mPos.y = Mathf.Round(mPos.y);
                mTrans.localPosition = mPos;
            }
            else
            {
                // Update the position
                if (mPos.x + mSize.x > Screen.width) mPos.x = Screen.width - mSize.x;
                // Without a camera, positions are clamped in pixels and then shifted so the screen
                // centre becomes the origin.
                if (mPos.y - mSize.y < 0f) mPos.y = mSize.y;

                // Position the tooltip in window coordinates
                mPos.x -= Screen.width * 0.5f;
                mPos.y -= Screen.height * 0.5f;
            }
        }
        else mTarget = 0f;
    }

    /// <summary>
    /// Passing null takes the empty-text branch, which fades the tooltip out.
    /// </summary>
    public void Hide()
    {
        SetText(null);
    }
}
