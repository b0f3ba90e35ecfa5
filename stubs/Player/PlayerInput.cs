// The device's input for the Player: one typed line at a time, run between frames. The screens' prefabs are
// engine data and are not here, so a tap is raised the way NGUI's event camera raises it, on the object found
// by path, or on a QuickButton that the Player makes for the prefab button that sends a GUI message.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class PlayerInput
{
	const string Commands = "click PATH, building TYPE, button NAME, button PATH/NAME, button NAME VALUE, button PATH/NAME VALUE, trigger PATH NAME, type PATH TEXT, frames N, screen, quit";

	// Runs the line and gives back what it prints ("" for nothing).
	public static string Run(string line)
	{
		string command = line.Trim();
		string rest = "";
		int space = command.IndexOf(' ');
		if (space > 0)
		{
			rest = command.Substring(space + 1).Trim();
			command = command.Substring(0, space);
		}
		try
		{
			switch (command)
			{
				case "":
					return "";
				case "click":
					return Click(rest);
				case "building":
					return Building(rest);
				case "button":
					return Button(rest);
				case "trigger":
					return Trigger(rest);
				case "type":
					return TypeText(rest);
				case "frames":
					return Frames(rest);
				case "screen":
					return ShowScreen();
				case "quit":
					Application.Quit();
					EngineLoop.Run(1);
					return "";
			}
		}
		catch (Exception e)
		{
			// As the engine does with an exception in an event: logged, and the game goes on.
			Debug.LogException(e);
			return "";
		}
		return "Unknown command '" + command + "'. Commands: " + Commands;
	}

	// NGUI's click: the event camera's OnClick on the object, so UIButton, UIEventListener and OnClick methods get it.
	static string Click(string path)
	{
		GameObject go = Find(path);
		if (go == null)
			return "No active object at '" + path + "'.";
		UICamera.Notify(go, "OnClick", null);
		return "";
	}

	// The active object at that path, as screen prints it: of several objects of one name (a list's rows), the
	// first that holds the rest of the path, or, where a part ends in :N, the Nth (from 0) shown of that name.
	static GameObject Find(string path)
	{
		List<Transform> roots = new List<Transform>();
		foreach (GameObject root in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (root.transform.parent == null)
				roots.Add(root.transform);
		return Find(roots, path.Split('/'), 0) ?? GameObject.Find(path);
	}

	static GameObject Find(List<Transform> level, string[] parts, int part)
	{
		string name = parts[part];
		int colon = name.LastIndexOf(':'), row = -1, n = 0;
		if (colon > 0 && int.TryParse(name.Substring(colon + 1), out row))
			name = name.Substring(0, colon);
		else
			row = -1;
		foreach (Transform t in level)
		{
			if (t.name != name || !t.gameObject.activeInHierarchy || (row >= 0 && n++ != row))
				continue;
			if (part == parts.Length - 1)
				return t.gameObject;
			List<Transform> children = new List<Transform>();
			for (int i = 0; i < t.childCount; i++)
				children.Add(t.GetChild(i));
			GameObject found = Find(children, parts, part + 1);
			if (found != null)
				return found;
		}
		return null;
	}

	// The home scene's building of that type (a HomeBuildingType name or number), tapped. The scene is engine data,
	// so the Player makes the building as the scene holds it, where the scene has none of that type yet.
	static string Building(string type)
	{
		HomeBuildingType buildingType;
		if (!Enum.TryParse(type, out buildingType))
			return "building TYPE: a HomeBuildingType name or number.";
		HomeBuildingData building = Array.Find(UnityEngine.Object.FindObjectsOfType<HomeBuildingData>(), b => b.Type == buildingType);
		if (building == null)
		{
			building = new GameObject(buildingType.ToString()).AddComponent<HomeBuildingData>();
			building.Type = buildingType;
		}
		UICamera.Notify(building.gameObject, "OnClick", null);
		return "";
	}

	// The prefab button whose QuickButton sends the GUI message: made, tapped, then gone. A button in a screen,
	// button PATH/NAME, is its QuickButton that sends NAME up to the screen's wrapper (receiver UIRoot): made under
	// the object at PATH, where it stays, and tapped. button NAME VALUE is a QuickParamButton that carries VALUE:
	// a number in _int and _long, else text in _string; button PATH/NAME VALUE, in a screen, a QuickIntMessage.
	static string Button(string name)
	{
		if (name.Length == 0)
			return "button NAME: the GUI message that the button sends.";
		int space = name.LastIndexOf(' ');
		if (space > 0 && name.IndexOf('/', space) < 0)
			return ParamButton(name.Substring(0, space), name.Substring(space + 1).Trim());
		int slash = name.LastIndexOf('/');
		if (slash > 0)
		{
			GameObject parent = Find(name.Substring(0, slash));
			if (parent == null)
				return "No active object at '" + name.Substring(0, slash) + "'.";
			name = name.Substring(slash + 1);
			Transform child = parent.transform.Find(name);
			GameObject inScreen = child != null ? child.gameObject : new GameObject(name);
			inScreen.transform.SetParent(parent.transform, false);
			QuickButton sender = inScreen.GetComponent<QuickButton>() ?? inScreen.AddComponent<QuickButton>();
			sender.functionName = name;
			sender.receiver = XDataQuickButton.Receiver.UIRoot;
			UICamera.Notify(inScreen, "OnClick", null);
			return "";
		}
		GameObject go = new GameObject(name);
		QuickButton button = go.AddComponent<QuickButton>();
		button.functionName = name;
		UICamera.Notify(go, "OnClick", null);
		UnityEngine.Object.DestroyImmediate(go);
		return "";
	}

	static string ParamButton(string name, string value)
	{
		// In a screen, button PATH/NAME VALUE: its QuickIntMessage that sends NAME(VALUE) up to the screen's wrapper.
		int slash = name.LastIndexOf('/');
		if (slash > 0)
		{
			GameObject parent = Find(name.Substring(0, slash));
			if (parent == null)
				return "No active object at '" + name.Substring(0, slash) + "'.";
			QuickIntMessage message = new GameObject(name.Substring(slash + 1)).AddComponent<QuickIntMessage>();
			message.transform.SetParent(parent.transform, false);
			message.functionName = message.name;
			message.param = int.Parse(value);
			UICamera.Notify(message.gameObject, "OnClick", null);
			return "";
		}
		GameObject go = new GameObject(name);
		QuickParamButton button = go.AddComponent<QuickParamButton>();
		button.functionName = name;
		long number;
		if (long.TryParse(value, out number))
		{
			button._int = (int)number;
			button._long = number;
		}
		else
			button._string = value;
		UICamera.Notify(go, "OnClick", null);
		UnityEngine.Object.DestroyImmediate(go);
		return "";
	}

	// A prefab's UIEventTrigger that calls NAME on its screen's wrapper: trigger PATH NAME, made on the object at
	// PATH and tapped.
	static string Trigger(string rest)
	{
		int space = rest.LastIndexOf(' ');
		if (space < 0)
			return "trigger PATH NAME: the object, and the wrapper's method that its trigger calls.";
		string path = rest.Substring(0, space), method = rest.Substring(space + 1);
		GameObject go = Find(path);
		if (go == null)
			return "No active object at '" + path + "'.";
		UIEventTrigger trigger = go.GetComponent<UIEventTrigger>() ?? go.AddComponent<UIEventTrigger>();
		GameObject screen = go.transform.root.gameObject;
		trigger.onClick.Clear();
		trigger.onClick.Add(new EventDelegate(() => screen.SendMessage(method)));
		UICamera.Notify(go, "OnClick", null);
		return "";
	}

	// The text field's value: type PATH TEXT, the path being the shortest start of the line that names an
	// active object (names may hold spaces, as "UI Root"), the text the rest.
	static string TypeText(string rest)
	{
		int space = -1;
		GameObject go = null;
		while (go == null && space < rest.Length)
		{
			space = rest.IndexOf(' ', space + 1);
			if (space < 0)
				space = rest.Length;
			go = GameObject.Find(rest.Substring(0, space));
		}
		if (go == null)
			return "No active object at '" + rest + "'.";
		UIInput input = go.GetComponent<UIInput>();
		if (input == null)
			return "No UIInput at '" + rest.Substring(0, space) + "'.";
		input.value = space < rest.Length ? rest.Substring(space + 1) : "";
		return "";
	}

	static string Frames(string count)
	{
		int frames;
		if (!int.TryParse(count, out frames) || frames < 1)
			return "frames N: a number of frames above 0.";
		EngineLoop.Run(frames);
		return EngineLoop.QuitRequested ? "Application.Quit." : "";
	}

	// The open UI: each active root (a screen, or an object of the scene), then each active object under it that
	// shows something, by the path that click takes, with its label's text, sprite, input value and toggle value.
	static string ShowScreen()
	{
		StringBuilder sb = new StringBuilder();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (go.transform.parent == null)
				Show(go.transform, go.name, sb);
		return sb.ToString().TrimEnd('\n');
	}

	static void Show(Transform t, string path, StringBuilder sb)
	{
		GameObject go = t.gameObject;
		if (!go.activeInHierarchy)
			return;
		StringBuilder shown = new StringBuilder();
		foreach (UILabel label in go.GetComponents<UILabel>())
			if (!string.IsNullOrEmpty(label.text))
				shown.Append(" label \"" + label.text.Replace("\n", "\\n") + "\"");
		foreach (UISprite sprite in go.GetComponents<UISprite>())
			if (!string.IsNullOrEmpty(sprite.spriteName))
				shown.Append(" sprite " + sprite.spriteName);
		foreach (UIInput input in go.GetComponents<UIInput>())
			shown.Append(" input \"" + input.value + "\"");
		foreach (UIToggle toggle in go.GetComponents<UIToggle>())
			shown.Append(" toggle " + (toggle.value ? "on" : "off"));
		if (shown.Length > 0 || t.parent == null)
			sb.Append(path).Append(shown.Length > 0 ? ":" : "").Append(shown).Append('\n');
		for (int i = 0; i < t.childCount; i++)
			Show(t.GetChild(i), path + "/" + t.GetChild(i).name, sb);
	}
}
