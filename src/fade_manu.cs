/*
 * Draws a full-screen texture tinted from startColor to endColor over duration seconds, then
 * destroys its object one second after the fade ends.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class fade_manu : MonoBehaviour
{
	public Texture fadeTexture;

	public Color startColor;

	public Color endColor;

	public float duration;

	internal Color currentColor;

	public fade_manu()
	{
		this.startColor = new Color(0, 0, 0, 1);
		this.endColor = new Color(0, 0, 0, 0);
		this.duration = 3f;
	}

	public virtual void Start()
	{
		this.currentColor = this.startColor;
		UnityEngine.Object.Destroy(this.gameObject, this.duration + 1);
	}

	public virtual void OnGUI()
	{
		GUI.depth = -10;
		GUI.color = this.currentColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.fadeTexture);
	}

	public virtual void FixedUpdate()
	{
		// Time.time counts from game start, and Lerp clamps t, so with duration 3 the color is
		// halfway at 1.5 s and stays at endColor after 3 s.
		this.currentColor = Color.Lerp(this.startColor, this.endColor, Time.time / this.duration);
	}

	public virtual void Main()
	{
	}
}
