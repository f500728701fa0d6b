// The host's part, which Unity's scenes do in the game: builds each level's objects and plays them from
// typed input, a line `SECONDS [AXIS=VALUE ...]` at a time (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
Host.Build();
for (string line; (line = Console.ReadLine()) != null;)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	Input.axes.Clear();
	foreach (string word in words[1..])
	{
		string[] axis = word.Split('=');
		Input.axes[axis[0]] = float.Parse(axis[1]);
	}
	Host.Play(float.Parse(words[0]));
	Console.WriteLine($"t={Time.time:F2} level={Application.loadedLevel} " + (Application.loadedLevel == 0
		? $"intro alpha={Host.intro.guiObject.color.a:F2}"
		: $"camera1={Host.cameras[0].localPosition} camera2={Host.cameras[1].localPosition} propeller={Host.propeller.localEulerAngles.x:F1} overlay={(GUI.drawn is Color drawn ? drawn.a.ToString("F2") : "none")}"));
}

public static class Host
{
	static readonly List<GameObject> objects = new List<GameObject>();
	static int level;
	public static SceneFader intro;
	public static Transform[] cameras;
	public static Transform propeller;

	// Loads Application.loadedLevel: the old level's objects go and the new level's are made.
	public static void Build()
	{
		foreach (GameObject old in objects) UnityEngine.Object.Destroy(old, 0);
		objects.Clear();
		level = Application.loadedLevel;
		if (level == 0)
		{
			intro = Make().AddComponent<SceneFader>();
			intro.guiObject = new GUITexture();
			return;
		}
		cameras = new[] { Camera(1), Camera(2) };
		propeller = Make().AddComponent<rotation_helice>().transform;
		Make().AddComponent<fade_manu>().fadeTexture = new Texture();
	}

	static Transform Camera(int player)
	{
		GameObject camera = Make();
		camera.transform.localPosition = new Vector3(0, 14.1f, -32.1f);
		camera.AddComponent<CameraBoostController>().m_PlayerNumber = player;
		camera.AddComponent<FirstPersonCamera>().m_PlayerNumber = player;
		return camera.transform;
	}

	static GameObject Make()
	{
		GameObject made = new GameObject();
		objects.Add(made);
		return made;
	}

	// Plays the seconds at 50 frames a second, loading the level that Application.LoadLevel names.
	public static void Play(float seconds)
	{
		for (int frame = (int)Math.Round(seconds * 50); frame > 0; frame--)
		{
			Engine.Frame(0.02f);
			if (Application.loadedLevel != level) Build();
		}
	}
}
