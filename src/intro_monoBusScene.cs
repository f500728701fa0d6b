/*
 * Plays an intro by fading a GUI texture in and then out, and afterwards loads the scene that
 * follows the current one. Start runs as a coroutine and waits on each FadeGUITexture run, so the
 * steps happen in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public enum Fade
{
	In,
	Out
}

[Serializable]
public class SceneFader : MonoBehaviour
{
	public GUITexture guiObject;

	public float fadeTime;

	public int nextscene;

	public SceneFader()
	{
		this.fadeTime = 1f;
		this.nextscene = 1;
	}

	public virtual IEnumerator Start()
	{
		Color color = this.guiObject.color;
		color.a = 0;
		this.guiObject.color = color;
		yield return new WaitForSeconds(0.5f);
		yield return this.StartCoroutine(this.FadeGUITexture(this.guiObject, this.fadeTime, Fade.In));
		yield return new WaitForSeconds(0.25f);
		yield return this.StartCoroutine(this.FadeGUITexture(this.guiObject, this.fadeTime, Fade.Out));
		yield return new WaitForSeconds(0.25f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public virtual IEnumerator FadeGUITexture(GUITexture guiObject, float timer, Fade fadeType)
	{
		float start = fadeType != Fade.In ? 1f : 0;
		float end = fadeType != Fade.In ? 0 : 1f;
		float i = 0;
		float step = 1f / timer;

		while (i < 1f)
		{
			// i grows by deltaTime/timer each frame, so the fade lasts about timer seconds; with
			// timer 1 at 60 fps it ends after about 60 frames.
			i += step * Time.deltaTime;
			// Alpha is halved, so it peaks at 0.5.
			float alpha = Mathf.Lerp(start, end, i) * 0.5f;
			Color color = guiObject.color;
			color.a = alpha;
			guiObject.color = color;
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
