using System;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-in's statics, don't run at once.
public class JobTests
{
	/// <summary>
	/// Resets the statics that an earlier test left behind (clock, components and axes) before
	/// building the level.
	/// </summary>
	static void Load(int level)
	{
		Time.time = 0;
		Engine.behaviours.Clear();
		Input.axes.Clear();
		Application.LoadLevel(level);
		Host.Build();
	}

	[Fact]
	public void PropellerTurns700DegreesASecondWhateverTheFrameRate()
	{
		Load(1);
		Host.Play(0.3f);
		// 0.3 s is 15 frames of 0.02, and the four frames of 0.05 add 0.2, so 0.5 s at 700 degrees
		// a second gives 350.
		for (int frame = 0; frame < 4; frame++) Engine.Frame(0.05f);
		Assert.Equal(350, Host.propeller.localEulerAngles.x, 1);
	}

	[Fact]
	public void SpeedUpPullsOnlyItsPlayersCameraBackAndItEasesHomeAfterTheWait()
	{
		Load(1);
		Input.axes["SpeedUp1"] = 0.1f;
		Input.axes["SpeedUp2"] = 1;
		Host.Play(1);
		Assert.Equal(new Vector3(0, 14.1f, -32.1f), Host.cameras[0].localPosition);
		Input.axes["SpeedUp1"] = 1;
		Host.Play(1);
		Assert.True(Host.cameras[0].localPosition.z < -40);
		Input.axes.Clear();
		Host.Play(4);
		Assert.Equal(-32.1, Host.cameras[0].localPosition.z, 2);
		Assert.Equal(14.1, Host.cameras[0].localPosition.y, 2);
	}

	[Fact]
	public void FpsPressesToggleTheView()
	{
		Load(1);
		Input.axes["FPS1"] = 1;
		// 0.02 s is exactly one frame, so the axis reads 1 for a single frame.
		Host.Play(0.02f);
		Input.axes.Clear();
		Host.Play(0.3f);
		Assert.Equal(new Vector3(0, 1, 8), Host.cameras[0].localPosition);
		Input.axes["FPS1"] = 1;
		Host.Play(0.02f);
		Assert.Equal(new Vector3(0, 14.1f, -32.1f), Host.cameras[0].localPosition);
	}

	[Fact]
	public void FadeClearsByTimeAndStopsDrawingAfterFourSeconds()
	{
		Load(1);
		Host.Play(1.5f);
		Assert.Equal(0.5, GUI.drawn.Value.a, 3);
		Host.Play(1.5f);
		Assert.Equal(0, GUI.drawn.Value.a, 3);
		Host.Play(1.1f);
		Assert.Null(GUI.drawn);
	}

	[Fact]
	public void IntroFadesInAndOutThenLoadsTheNextLevel()
	{
		Load(0);
		GUITexture texture = Host.intro.guiObject;
		Host.Play(0.5f);
		Assert.Equal(0, texture.color.a);
		float peak = 0;
		// Steps one frame at a time so that the highest alpha the fade reaches is caught.
		while (Time.time < 2.9f)
		{
			Host.Play(0.02f);
			peak = Math.Max(peak, texture.color.a);
		}
		Assert.Equal(0.5f, peak);
		Assert.Equal(0, texture.color.a);
		Assert.Equal(0, Application.loadedLevel);
		Host.Play(0.3f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
