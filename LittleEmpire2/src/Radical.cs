using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small helpers on the scene's objects and on collections.
/// </summary>
public static class Radical
{
    public static void ActivateChildren(Transform parent)
    {
        foreach (Transform child in parent)
        {
            child.gameObject.SetActive(true);
        }
    }

    public static void DeactivateChildren(Transform parent)
    {
        foreach (Transform child in parent)
        {
            child.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the components of that type on the object.
    /// </summary>
    public static void RemoveComponent(GameObject go, Type type)
    {
        foreach (Component component in go.GetComponents(type))
        {
            UnityEngine.Object.Destroy(component);
        }
    }

    /// <summary>
    /// The place of the first item that matches, or -1.
    /// </summary>
    public static int FindIndex<T>(IEnumerable<T> items, Predicate<T> match)
    {
        int index = 0;
        foreach (T item in items)
        {
            if (match(item)) return index;
            index++;
        }
        return -1;
    }
}
