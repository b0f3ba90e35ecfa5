using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A floating battle text drawn as quads in a RectsGroup's mesh: one quad a character, each with
/// the uvs of the sprite named after that character, facing the camera.
/// </summary>
public class ScaleLabel : Rects
{
    private RectsGroup group;
    private List<Vector3> vertices = new List<Vector3>();
    private List<Vector2> uv = new List<Vector2>();

    public static int atlasWidth = 32;
    public static int atlasHeight = 32;

    public ScaleLabel(RectsGroup group)
    {
        this.group = group;
    }

    internal override int Segments
    {
        get { return vertices.Count / 2 - 1; }
    }

    public bool active
    {
        get { return IsActive(); }
        set { SetActive(value, group); }
    }

    internal override void FillVertices(Vector3[] destinyVertices, int startIndex)
    {
        vertices.CopyTo(0, destinyVertices, startIndex, vertices.Count);
    }

    internal override void FillUVs(Vector2[] destinyUVs, int startIndex)
    {
        uv.CopyTo(0, destinyUVs, startIndex, uv.Count);
    }

    /// <summary>
    /// Lays text out centred on center, each character charWidth by charHeight times scale.
    /// labelType picks the sprite set: a sprite named labelType + "_" + character is used before
    /// the one named by the character alone.
    /// </summary>
    public void DrawScaleLabel(string text, Transform cameraTransform, Vector3 center, float charWidth, float charHeight, UISpriteData[] spriteData, Color color, float scale, int labelType)
    {
        if (active)
            active = false;
        vertices.Clear();
        uv.Clear();
        float w = charWidth * scale;
        float h = charHeight * scale;
        Vector3 right = cameraTransform.right * w;
        Vector3 up = cameraTransform.up * h;
        Vector3 start = center - right * (text.Length / 2f) - up * 0.5f;
        for (int i = 0; i < text.Length; i++)
        {
            UISpriteData sprite = FindSprite(spriteData, labelType + "_" + text[i]);
            if (sprite == null)
                sprite = FindSprite(spriteData, text[i].ToString());
            if (sprite == null)
                continue;
            Vector3 corner = start + right * i;
            Vector2 uvMin = new Vector2((float)sprite.x / atlasWidth, 1f - (float)(sprite.y + sprite.height) / atlasHeight);
            Vector2 uvMax = new Vector2((float)(sprite.x + sprite.width) / atlasWidth, 1f - (float)sprite.y / atlasHeight);
            if (vertices.Count > 0)
            {
                // Two repeated vertices join this quad to the last one without drawing between.
                vertices.Add(vertices[vertices.Count - 1]);
                uv.Add(uv[uv.Count - 1]);
                vertices.Add(corner);
                uv.Add(uvMin);
            }
            vertices.Add(corner);
            uv.Add(uvMin);
            vertices.Add(corner + up);
            uv.Add(new Vector2(uvMin.x, uvMax.y));
            vertices.Add(corner + right);
            uv.Add(new Vector2(uvMax.x, uvMin.y));
            vertices.Add(corner + right + up);
            uv.Add(uvMax);
        }
        if (vertices.Count > 0)
            active = true;
    }

    private static UISpriteData FindSprite(UISpriteData[] spriteData, string name)
    {
        if (spriteData == null)
            return null;
        foreach (UISpriteData data in spriteData)
        {
            if (data != null && data.name == name)
                return data;
        }
        return null;
    }
}
