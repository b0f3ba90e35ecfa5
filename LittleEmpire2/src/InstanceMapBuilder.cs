/*
 * Builds an NGUI map hierarchy from JSON, passed as a string or loaded from a "Chapter{n}Map"
 * TextAsset. BuildGroupObject walks each node's "children" recursively and creates an object for
 * each "t" code; map sprites are hidden and collected in the static maps list. BuildInstanceMapObj
 * then sorts that list by depth, anchors the first map to the parent and the next two to the
 * first, shows them, and clears the list. Atlases and the level button prefab stay cached in
 * static fields across builds.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System.Linq;

public class InstanceMapBuilder
{
    /// <summary>
    /// Atlases keyed by resource path such as "Map/&lt;atlas&gt;"; a failed load is stored as null,
    /// so it is not tried again.
    /// </summary>
    static Dictionary<string, UIAtlas> AtlasDict = new Dictionary<string, UIAtlas>();
    /// <summary>
    /// Type-5 map sprites gathered during one build; BuildGroupObject fills it and
    /// BuildInstanceMapObj empties it.
    /// </summary>
    static List<UISprite> maps = new List<UISprite>();
    public static GameObject LevelButton;

    public static GameObject BuildInstanceMapObjLocal(int mapIndex, GameObject parent)
    {
        // For mapIndex 3 the path is "Chapter3Map"; a missing asset returns null and builds
        // nothing.
        string path = "Chapter" + mapIndex + "Map";
        var textAsset = Resources.Load(path) as TextAsset;
        if (textAsset != null)
        {
            var jsonDataStr = textAsset.ToString();
            return InstanceMapBuilder.BuildInstanceMapObj(jsonDataStr, parent);
        }
        return null;
    }

    /// <summary>
    /// 返回最底层的组件
    /// </summary>
    public static GameObject BuildInstanceMapObj(string jsonData, GameObject parent)
    {
        // The root is treated as a group node, so it needs "x", "y" and "children".
        JsonData json = JsonMapper.ToObject(jsonData);
        if (json == null)
        {
            return null;
        }
        // Keeps the parent in a static field because map sprites are anchored to it after
        // building. With a null parent the first map sprite is left without a parent anchor.
        ParentRoot = parent;
        GameObject group = BuildGroupObject(json);
        if (parent != null)
        {
            // Reparenting and then resetting local position and scale places the group at the
            // parent's origin at unit scale.
            group.transform.parent = parent.transform;
            group.transform.localPosition = Vector3.zero;
            group.transform.localScale = Vector3.one;
        }


        UISprite parentRef = null;
        // Sorts by ascending depth, so index 0 is the lowest-drawn map, which the others are
        // anchored to.
        maps.Sort((x, y) =>
{
    if (x.depth > y.depth)
    {
        return 1;
    }
    else
    {
        return -1;
    }
});

        for (int i = 0; i < maps.Count; i++)
        {
            UISprite map = maps[i];
            // The first map is inset 30 units from the parent's left and right and 46 from top and
            // bottom; the second and third are anchored to the first with small insets. Maps past
            // the third are shown but keep their JSON placement.
            if (i == 0)
            {

                if (ParentRoot != null)
                {
                    map.SetAnchor(ParentRoot.transform);
                }
                map.bottomAnchor.absolute = 46;
                map.topAnchor.absolute = -46;
                map.rightAnchor.absolute = -30;
                map.leftAnchor.absolute = 30;
                parentRef = map;
            }
            else if (i == 1)
            {
                map.SetAnchor(parentRef.transform);
                map.bottomAnchor.absolute = 0;
                map.topAnchor.absolute = -2;
                map.rightAnchor.absolute = -2;
                map.leftAnchor.absolute = 2;
            }
            else if (i == 2)
            {
                map.SetAnchor(parentRef.transform);
                map.bottomAnchor.absolute = 1;
                map.topAnchor.absolute = -2;
                map.rightAnchor.absolute = -18;
                map.leftAnchor.absolute = 18;
            }
            map.gameObject.SetActive(true);
        }

        // The list is static, so clearing it keeps this build's maps out of the next build.
        maps.Clear();
        return group;

    }

    private static GameObject BuildGroupObject(JsonData json)
    {
        GameObject group = new GameObject("group");
        SetXY(group, json);

        // Type codes: 1 sprite, 2 texture, 3 level button, 4 nested group, 5 map sprite; any other
        // code is skipped.
        foreach (JsonData preJson in json["children"])
        {
            int type = (int)preJson["t"];
            switch (type)
            {
                case 1:
                    BuildUISprite(preJson, "sprite", group.transform);
                    break;
                case 2:
                    GameObject texture = new GameObject();
                    texture.name = "texture";
                    texture.transform.parent = group.transform;
                    SetXY(texture, preJson);
                    SetRotate(texture, preJson);
                    UITexture uit = texture.AddComponent<UITexture>();
                    // "d" is depth, "sx" and "sy" are width and height, and "texture" is a
                    // Resources path to a Texture2D.
                    uit.depth = (int)preJson["d"];
                    uit.width = (int)preJson["sx"];
                    uit.height = (int)preJson["sy"];
                    uit.mainTexture = Resources.Load((string)preJson["texture"], typeof(Texture2D)) as Texture2D;
                    break;
                case 3:
                    //按钮
                    if (LevelButton == null)
                    {
                        LevelButton = Resources.Load("LevelButton") as GameObject;
                    }
                    GameObject levelButton = NGUITools.AddChild(group, LevelButton);
                    levelButton.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    // The name appends the node's "idx" string, so "5" gives "LevelButton5".
                    levelButton.name = "LevelButton" + (string)preJson["idx"];
                    levelButton.SetActive(true);
                    SetXY(levelButton, preJson);
                    UIWidget widget = levelButton.GetComponent<UIWidget>();
                    if (widget == null)
                    {
                        // Skips only the depth assignment; the button stays in the group.
                        continue;
                    }
                    widget.depth = (int)preJson["d"];
                    break;
                case 4:
                    GameObject subgroup = InstanceMapBuilder.BuildGroupObject(preJson);
                    subgroup.transform.parent = group.transform;
                    break;
                case 5:
                    UISprite sprite = InstanceMapBuilder.BuildUISprite(preJson, "map", group.transform);
                    sprite.gameObject.SetActive(false);
                    maps.Add(sprite);
                    break;
            }
        }
        return group;
    }

    private static UISprite BuildUISprite(JsonData obj, string name, Transform parent)
    {
        GameObject sprite = new GameObject();
        sprite.name = name;
        sprite.transform.parent = parent;
        SetXY(sprite, obj);
        SetRotate(sprite, obj);
        UISprite uis = sprite.AddComponent<UISprite>();
        uis.depth = (int)obj["d"];
        uis.width = (int)obj["sx"];
        uis.height = (int)obj["sy"];

        Color color;
        string colorName = (string)obj["color"];
        // The JSON colour is hex with no '#', so "ff0000" becomes "#ff0000"; if parsing fails the
        // sprite keeps its default colour.
        colorName = "#" + colorName;
        if (ColorUtility.TryParseHtmlString(colorName, out color))
        {
            uis.color = color;
        }

        uis.atlas = GetAtlas("Map/" + (string)obj["atlas"]);
        uis.spriteName = (string)obj["sprite"];


        // "ty" is optional and is cast straight to UIBasicSprite.Type; without it the sprite keeps
        // its default type.
        if (obj.Keys.Contains("ty"))
        {
            var type = (int)obj["ty"];
            uis.type = (UIBasicSprite.Type)type;
        }
        return uis;
    }

    private static UIAtlas GetAtlas(string name)
    {
        UIAtlas atlas;
        if (!AtlasDict.TryGetValue(name, out atlas))
        {
            atlas = Resources.Load(name, typeof(UIAtlas)) as UIAtlas;
            AtlasDict.Add(name, atlas);
        }
        return atlas;
    }

    private static void SetXY(GameObject obj, JsonData json)
    {
        double x = (double)json["x"];
        double y = (double)json["y"];
        // Only x and y come from JSON, and the Vector2 becomes a Vector3 with z 0.
        obj.transform.localPosition = (Vector2)new Vector2((float)x, (float)y);
    }

    private static void SetRotate(GameObject obj, JsonData json)
    {
        // "r" is rotation about z; "rx" and "ry" are read only when both exist, otherwise both
        // stay 0.
        double r = (double)json["r"];
        double rx = 0f;
        double ry = 0f;
        if (json.Keys.Contains("rx") && json.Keys.Contains("ry"))
        {
            rx = (double)json["rx"];
            ry = (double)json["ry"];
        }

        obj.transform.localEulerAngles = new Vector3((float)rx, (float)ry, (float)r);
    }
    /// <summary>
    /// Set at the start of each BuildInstanceMapObj and read when the first map is anchored.
    /// </summary>
    static GameObject ParentRoot;
}
