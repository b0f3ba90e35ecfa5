using UnityEngine;

/// <summary>
/// The uv rectangles of a sliced sprite in the progress bars' atlas (atlasWidth by atlasHeight):
/// the whole sprite, and the part inside its borders that stretches.
/// </summary>
public partial class SlicedProgressBar
{
    private static void GetOuterInnerUvs(UISpriteData spriteData, ref Rect outerUv, ref Rect innerUv)
    {
        outerUv = TexCoords(spriteData.x, spriteData.y, spriteData.width, spriteData.height);
        innerUv = TexCoords(spriteData.x + spriteData.borderLeft, spriteData.y + spriteData.borderTop,
            spriteData.width - spriteData.borderLeft - spriteData.borderRight,
            spriteData.height - spriteData.borderTop - spriteData.borderBottom);
    }

    // Atlas pixels count down from the top; uvs count up from the bottom.
    private static Rect TexCoords(int x, int y, int width, int height)
    {
        return new Rect((float)x / atlasWidth, 1f - (float)(y + height) / atlasHeight,
            (float)width / atlasWidth, (float)height / atlasHeight);
    }
}
