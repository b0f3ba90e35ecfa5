using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prefabs carry the XData* behaviours, which only hold the serialized fields; each one
/// binds its object here on waking, and the behaviour of the same name without "XData", which
/// copies those fields in its own Awake, is added to the object.
/// </summary>
public class CodeUpdateManager : SingletonMonoBehavior<CodeUpdateManager>
{
    private const string DataPrefix = "XData";

    private Dictionary<string, Type> behaviours;

    public void bind(string dataTypeName, GameObject go)
    {
        string name = dataTypeName.StartsWith(DataPrefix) ? dataTypeName.Substring(DataPrefix.Length) : dataTypeName;
        Type type = FindBehaviour(name);
        if (type != null && go.GetComponent(type) == null)
        {
            go.AddComponent(type);
        }
    }

    private Type FindBehaviour(string name)
    {
        if (behaviours == null)
        {
            behaviours = new Dictionary<string, Type>();
            foreach (Type type in typeof(CodeUpdateManager).Assembly.GetTypes())
            {
                if (typeof(MonoBehaviour).IsAssignableFrom(type) && !type.IsAbstract && !type.IsGenericTypeDefinition
                    && !behaviours.ContainsKey(type.Name))
                {
                    behaviours[type.Name] = type;
                }
            }
        }
        Type found;
        behaviours.TryGetValue(name, out found);
        return found;
    }
}
