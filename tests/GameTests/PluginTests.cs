/*
 * Tests the game's extensions to UI and tween components on objects built in code. A button that
 * has been disabled ignores clicks and reports itself gray. A grid lays out only its active
 * children. A camera tween follows a named three-node path and wraps back to the start.
 */
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.UnityEx;
using UnityEngine;
using Xunit;

// The game's code on NGUI and iTween: button status, grid layout, a camera looping along a path.
[Collection("EngineLoop")]
public class PluginTests
{
	[Fact]
	public void DisabledButtonIgnoresClicks_EnabledRunsOnClick()
	{
		var button = new GameObject("Button").AddComponent<UIButton>();
		int clicks = 0;
		EventDelegate.Add(button.onClick, () => clicks++);

		// While disabled, a sent OnClick leaves the counter at 0.
		button.SetStatus(false);
		UICamera.Notify(button.gameObject, "OnClick", null);
		Assert.Equal(0, clicks);
		Assert.True(button.IsGray());

		button.SetStatus(true);
		UICamera.Notify(button.gameObject, "OnClick", null);
		Assert.Equal(1, clicks);
		Assert.False(button.IsGray());
	}

	[Fact]
	public void ForceRepositionFillsRowsAndSkipsHiddenChildren()
	{
		// Two cells per row, each 100 wide and 50 tall.
		var grid = new GameObject("Grid").AddComponent<UIGrid>();
		grid.maxPerLine = 2;
		grid.cellWidth = 100f;
		grid.cellHeight = 50f;
		var children = new Transform[4];
		for (int i = 0; i < children.Length; i++)
		{
			children[i] = new GameObject("Item" + i).transform;
			children[i].parent = grid.transform;
		}
		// The hidden child takes no slot: active children 0, 2 and 3 fill slots 0, 1 and 2, giving
		// (0,0), (100,0), then (0,-50) at the start of the second row.
		children[1].gameObject.SetActive(false);

		grid.ForceReposition();

		Assert.Equal(new Vector3(0f, 0f, 0f), children[0].localPosition);
		Assert.Equal(new Vector3(100f, 0f, 0f), children[2].localPosition);
		Assert.Equal(new Vector3(0f, -50f, 0f), children[3].localPosition);
	}

	[Fact]
	public void CameraTweenTravelsAlongNamedPathAndLoops()
	{
		// The path with this name exists before the camera component is added.
		var path = new GameObject("Path").AddComponent<iTweenPath>();
		path.pathName = "myPath";
		path.nodes.AddRange(new[] { new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), new Vector3(20f, 0f, 0f) });
		var camera = new GameObject("Camera").AddComponent<CameraTween>();

		// 51 steps of 0.1 s make 5.1 s, and the camera is expected near the middle node at x = 10.
		for (int i = 0; i < 51; i++)
			EngineLoop.Step(0.1f);
		Assert.InRange(camera.percentage, 0.45f, 0.55f);
		Assert.InRange(camera.transform.position.x, 9f, 11f);

		// 52 more steps make 10.3 s in total, and the percentage is expected to have wrapped to
		// near 0.
		for (int i = 0; i < 52; i++)
			EngineLoop.Step(0.1f);
		Assert.InRange(camera.percentage, 0f, 0.1f);
		// Both objects are destroyed so that they do not stay in the scene for later tests in the
		// collection.
		Object.Destroy(path.gameObject);
		Object.Destroy(camera.gameObject);
	}
}
