/*
 * Builds a camera-facing progress bar as vertex and UV lists. DrawProgressBar clears the lists and
 * adds a background, an optional second-progress layer and a fill layer, each a nine-slice
 * rectangle whose length follows its progress value. AddSlicedQuad splits each rectangle into 3x3
 * cells, and AddClockwiseQuad appends every cell to the same lists, joining cells with repeated
 * vertices. FillVertices and FillUVs copy the lists out, and Segments reports their size. The bar
 * is switched off while it is rebuilt and on again afterwards, using the RectsGroup shared per
 * material through SlicedProgressBarManager.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 切片进度条
/// </summary>
public partial class SlicedProgressBar : Rects {
    /// <summary>
    /// Shared group for this bar's material, handed to SetActive.
    /// </summary>
    private RectsGroup group;
    /// <summary>
    /// 是否是逆向显示进度
    /// </summary>
    private bool isRevertShow;
    /// <summary>
    /// Counts vertices added since the last redraw and equals vertices.Count after each
    /// AddClockwiseQuad. While it is 0 the next cell is the first and gets no joining vertices.
    /// </summary>
    private int tempVerticesIndex;
    private Color color = Color.white;
    /// <summary>
    /// Kept parallel to uv below: entry k of uv belongs to entry k of vertices.
    /// </summary>
    private List<Vector3> vertices = new List<Vector3>();
    private List<Vector2> uv = new List<Vector2>();

    public static int atlasWidth = 32;
    public static int atlasHeight = 32;

    /// <summary>
    /// Four vertices give 1. A bar of background plus fill has 52 + 54 = 106 vertices, giving 52.
    /// </summary>
    internal override int Segments {
        get { return vertices.Count / 2 - 1; }
    }

    public bool active {
        get { return IsActive(); }
        set { SetActive(value, group); }
    }

    private SlicedProgressBar (RectsGroup group) {
        this.group = group;
    }

    /// <summary>
    /// The destination needs room for vertices.Count entries from startIndex, or List.CopyTo
    /// throws.
    /// </summary>
    internal override void FillVertices (Vector3[] destinyVertices, int startIndex) {
        vertices.CopyTo(0, destinyVertices, startIndex, vertices.Count);
    }

    internal override void FillUVs (Vector2[] destinyUVs, int startIndex) {
        uv.CopyTo(0, destinyUVs, startIndex, uv.Count);
    }

    /// <summary>
    /// The constructor is private, so bars come only from here, and bars with the same matRes share
    /// one group.
    /// </summary>
    public static SlicedProgressBar Create (string matRes) {
        RectsGroup group = SlicedProgressBarManager.Instance.GetGroup(matRes);

        return new SlicedProgressBar(group);
    }

    /// <summary>
    /// 画进度条
    /// </summary>
    /// <param name="center">进度条中心坐标</param>
    /// <param name="wide">宽度</param>
    /// <param name="height">高度</param>
    /// <param name="innerData">内部数据</param>
    /// <param name="progress">进度 0-1</param>
    /// <param name="isRevertShow">是否逆向显示进度</param>
    public void DrawProgressBar (Transform cameraTransform, Vector3 center,
                                 float wide, float height,
                                 UISpriteData[] innerData, float progress = 1, bool isRevertShow = false, float secondProgress = 0) {
        if (active)
            active = false;
        vertices.Clear();
        uv.Clear();
        tempVerticesIndex = 0;

        //能量条背景
        this.isRevertShow = isRevertShow;
        // innerData[0] is the full-size background, always drawn with progress 1 and never
        // reversed.
        AddSlicedQuad(cameraTransform, center, wide, height, innerData[0], 1, false);

        // Only progress is clamped to 0..1. secondProgress is used as given, and 0 skips its
        // layer. Inner layers are 0.02 smaller in width and height than the background.
        float val = Mathf.Clamp(progress, 0, 1);
        if (secondProgress != 0) {
            AddSlicedQuad(cameraTransform, center, wide - 0.02f, height - 0.02f, innerData[3], secondProgress, isRevertShow);
        }
        if (val > 0) {
            // innerData[1] is used when reversed and innerData[2] otherwise. A clamped progress of
            // 0 adds no fill layer.
            AddSlicedQuad(cameraTransform, center, wide - 0.02f, height - 0.02f, isRevertShow ? innerData[1] : innerData[2], val, isRevertShow);
        }

        active = true;
    }

    /// <summary>
    /// 绘制一个带切割的矩形，矩形的坐标取决于progress，和uv的数据
    /// </summary>
    /// <param name="center">矩形中心</param>
    /// <param name="wide">矩形宽度</param>
    /// <param name="height">矩形高度</param>
    /// <param name="progress">矩形有效长度</param>
    /// <param name="spriteData">uv坐标</param>
    /// <param name="revertShow">正向显示还是反向显示progress ,true：反向</param>
    public void AddSlicedQuad (Transform cameraTransform, Vector3 center, float wide, float height, UISpriteData spriteData, float progress, bool revertShow) {
        Rect outerUv = new Rect();
        Rect innerUv = new Rect();
        GetOuterInnerUvs(spriteData, ref outerUv, ref innerUv);

        Vector2[] pos = new Vector2[4];
        Vector2[] uv = new Vector2[4];
        float chamfer = 0.2f;
        const float MAX_SLICED_SIZE = 0.3f;

        // A pure rotation with zero translation and unit scale, so each corner is turned to face
        // along minus camera.forward and then offset by center.
        Quaternion faceward = Quaternion.LookRotation(-cameraTransform.forward);
        Matrix4x4 rotationMatrix = Matrix4x4.TRS(Vector3.zero, faceward, Vector3.one);

        float halfWide = wide * 0.5f;
        float halfHeight = height * 0.5f;

        // Progress moves one edge only: normal mode keeps the +x edge at halfWide, and revertShow
        // keeps the -x edge. With wide 2 and progress 0.25 in normal mode, left = -1 * (0.5 - 1) =
        // 0.5 and right = 1, a width of 0.5.
        Vector4 outterRect;
        if (revertShow)
            outterRect = new Vector4(-halfWide, -halfHeight, halfWide * (progress * 2 - 1), halfHeight);
        else
            outterRect = new Vector4(-halfWide * (progress * 2 - 1), -halfHeight, halfWide, halfHeight);

        pos[0].x = outterRect.x;
        pos[0].y = outterRect.y;
        pos[3].x = outterRect.z;
        pos[3].y = outterRect.w;

        // The horizontal inset is 0.06 * halfWide (chamfer 0.2 times 0.3), capped at half the
        // current width so the inner x lines never cross. With halfWide 1 and a width of 0.04, the
        // inset is 0.02 and the middle column has zero width.
        float tempSlicedSize = halfWide * chamfer * MAX_SLICED_SIZE;
        var tempStart = (outterRect.z - outterRect.x) * 0.5f;
        var checkSize = tempStart < tempSlicedSize ? tempStart : tempSlicedSize;

        pos[1].x = pos[0].x + checkSize;
        pos[2].x = pos[3].x - checkSize;
        // X UVs run from outer xMax down to outer xMin as pos x grows, while the y UVs below run
        // from yMin up to yMax.
        uv[2].x = innerUv.xMin;
        uv[3].x = outerUv.xMin;
        uv[0].x = outerUv.xMax;
        uv[1].x = innerUv.xMax;

        // The vertical inset is 20% of halfHeight at top and bottom, with no cap.
        pos[1].y = pos[0].y + halfHeight * chamfer;
        pos[2].y = pos[3].y - halfHeight * chamfer;
        uv[0].y = outerUv.yMin;
        uv[1].y = innerUv.yMin;
        uv[2].y = innerUv.yMax;
        uv[3].y = outerUv.yMax;

        // Cell (i, j) spans pos[i] to pos[i+1] in x and pos[j] to pos[j+1] in y. The higher y row
        // is passed as v0 and v1 to match AddClockwiseQuad's top-left, top-right, bottom-left,
        // bottom-right order.
        for (int i = 0; i < 3; i++) {
            int ii = i + 1;
            for (int j = 0; j < 3; j++) {
                int jj = j + 1;

                AddClockwiseQuad(center + rotationMatrix.MultiplyPoint3x4(new Vector3(pos[i].x, pos[jj].y)),
                                 center + rotationMatrix.MultiplyPoint3x4(new Vector3(pos[ii].x, pos[jj].y)),
                                 center + rotationMatrix.MultiplyPoint3x4(new Vector3(pos[i].x, pos[j].y)),
                                 center + rotationMatrix.MultiplyPoint3x4(new Vector3(pos[ii].x, pos[j].y)),
                                 new Vector3(uv[i].x, uv[jj].y),
                                 new Vector3(uv[ii].x, uv[jj].y),
                                 new Vector3(uv[i].x, uv[j].y),
                                 new Vector3(uv[ii].x, uv[j].y));
            }
        }
    }

    /// <summary>
    /// 按照四个一组将坐标加到顶点集合尾部，并自动连接第一个和第二个坐标
    /// </summary>
    /// <param name="v0">顶点左上角坐标</param>
    /// <param name="v1">顶点右上角坐标</param>
    /// <param name="v2">顶点左下角坐标</param>
    /// <param name="v3">顶点右下角坐标</param>
    public void AddClockwiseQuad (Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3, Vector2 uv0, Vector2 uv1, Vector2 uv2, Vector2 uv3) {
        //添加两个退化三角形材料 
        if (tempVerticesIndex > 0) {
            //两个退化三角形有两个重复点
            vertices.Add(v0);
            vertices.Add(v0);
            vertices.Add(v0);

            uv.Add(uv0);
            uv.Add(uv0);
            uv.Add(uv0);

            // tempVerticesIndex now points at the first real v0. Index -3 holds the previous
            // cell's last vertex, and index -2 copies it. For the second cell the list grows from
            // 4 to 10 entries: prev v3, v0, v0, v1, v2, v3. The repeated pairs make zero-area
            // triangles that join the cells.
            tempVerticesIndex += 2;
            vertices[tempVerticesIndex - 2] = vertices[tempVerticesIndex - 3];
            vertices[tempVerticesIndex - 1] = vertices[tempVerticesIndex];

            uv[tempVerticesIndex - 2] = uv[tempVerticesIndex - 3];
            uv[tempVerticesIndex - 1] = uv[tempVerticesIndex];
        } else {
            vertices.Add(v0);
            uv.Add(uv0);
        }
        // In strip order v0, v1, v2, v3 form the triangles (v0, v1, v2) and (v1, v2, v3).
        vertices.Add(v1);
        vertices.Add(v2);
        vertices.Add(v3);

        uv.Add(uv1);
        uv.Add(uv2);
        uv.Add(uv3);

        tempVerticesIndex += 4;
    }
}
