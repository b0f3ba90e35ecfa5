using UnityEngine;

/// <summary>
/// A strip of quads drawn as part of a RectsGroup's shared mesh: while active it is one of the
/// group's members, and the group copies its vertices and uvs into the mesh.
/// </summary>
public abstract class Rects
{
    private RectsGroup activeGroup;

    internal abstract int Segments { get; }

    internal abstract void FillVertices(Vector3[] destinyVertices, int startIndex);

    internal abstract void FillUVs(Vector2[] destinyUVs, int startIndex);

    protected bool IsActive()
    {
        return activeGroup != null;
    }

    protected void SetActive(bool value, RectsGroup group)
    {
        if (value == IsActive())
        {
            return;
        }
        if (value)
        {
            activeGroup = group;
            group.Add(this);
        }
        else
        {
            activeGroup.Remove(this);
            activeGroup = null;
        }
    }
}
