using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Joins the prefabs' data components to the code that runs them: each XData component, as it
/// wakes, binds its object, and the object gets the component of the same name without the
/// "XData" prefix (XDataRuneActiveFrameWrapper gives RuneActiveFrameWrapper), which copies the
/// data in its own Awake.
/// </summary>
public class CodeUpdateManager : SingletonMonoBehavior<CodeUpdateManager>
{
    private const string DataPrefix = "XData";

    private static Dictionary<string, Type> behaviourTypes;

    public void bind(string dataTypeName, GameObject go)
    {
        if (go == null || !dataTypeName.StartsWith(DataPrefix))
        {
            return;
        }
        Type type = FindBehaviourType(dataTypeName.Substring(DataPrefix.Length));
        if (type != null && go.GetComponent(type) == null)
        {
            go.AddComponent(type);
        }
    }

    /// <summary>
    /// The MonoBehaviour type of this assembly with that simple name, or null.
    /// </summary>
    public static Type FindBehaviourType(string name)
    {
        if (behaviourTypes == null)
        {
            behaviourTypes = new Dictionary<string, Type>();
            foreach (Type type in typeof(CodeUpdateManager).Assembly.GetTypes())
            {
                if (typeof(MonoBehaviour).IsAssignableFrom(type) && !type.IsAbstract && !behaviourTypes.ContainsKey(type.Name))
                {
                    behaviourTypes.Add(type.Name, type);
                }
            }
        }
        Type found;
        behaviourTypes.TryGetValue(name, out found);
        return found;
    }
}
