using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One mesh, drawn with one material, made of the strips of all its active Rects; it is rebuilt
/// at the end of each frame in which a member joined or left.
/// </summary>
public class RectsGroup : MonoBehaviour
{
    private List<Rects> members = new List<Rects>();
    private Mesh mesh;
    private bool dirty;

    public static RectsGroup Create(string matRes, bool dontDestroyOnLoad)
    {
        GameObject go = new GameObject("RectsGroup_" + matRes);
        if (dontDestroyOnLoad)
        {
            Object.DontDestroyOnLoad(go);
        }
        RectsGroup group = go.AddComponent<RectsGroup>();
        group.mesh = new Mesh();
        go.AddComponent<MeshFilter>().mesh = group.mesh;
        go.AddComponent<MeshRenderer>().material = Resources.Load(matRes) as Material;
        return group;
    }

    internal void Add(Rects rects)
    {
        members.Add(rects);
        dirty = true;
    }

    internal void Remove(Rects rects)
    {
        members.Remove(rects);
        dirty = true;
    }

    public void Destroy()
    {
        members.Clear();
        Object.Destroy(gameObject);
    }

    void LateUpdate()
    {
        if (!dirty)
        {
            return;
        }
        dirty = false;
        int count = 0;
        foreach (Rects rects in members)
        {
            count += (rects.Segments + 1) * 2;
        }
        Vector3[] vertices = new Vector3[count];
        Vector2[] uvs = new Vector2[count];
        int start = 0;
        foreach (Rects rects in members)
        {
            rects.FillVertices(vertices, start);
            rects.FillUVs(uvs, start);
            start += (rects.Segments + 1) * 2;
        }
        mesh.Clear();
        mesh.vertices = vertices;
        mesh.uv = uvs;
    }
}
