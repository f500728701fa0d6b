/*
 * Moves the object toward a boosted local position when the player's speed-up axis passes 0.1, and
 * back toward a default position otherwise, with integer flags gating the boost and a timed
 * cooldown. Start and Update each launch a new CameraBoost run, so one begins every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CameraBoostController : MonoBehaviour
{
	public int m_PlayerNumber;

	public Transform target;

	public float smoothTime;

	private Vector3 velocity;

	public int time;

	public int cooldown;

	public int touche;

	public CameraBoostController()
	{
		this.m_PlayerNumber = 1;
		this.smoothTime = 0.3f;
		this.velocity = Vector3.zero;
		this.cooldown = 1;
		this.touche = 1;
	}

	public virtual void Start()
	{
		this.StartCoroutine(this.CameraBoost());
	}

	public virtual void Update()
	{
		this.StartCoroutine(this.CameraBoost());
	}

	public virtual IEnumerator CameraBoost()
	{
		// The axis name joins the prefix and the player number, e.g. SpeedUp1 for player 1.
		string speedUpAxisName = RuntimeServices.op_Addition("SpeedUp", this.m_PlayerNumber);
		float speedUpInputValue = Input.GetAxis(speedUpAxisName);
		Vector3 targetPosition;

		if (this.cooldown == 1 && this.touche == 1)
		{
			if (speedUpInputValue > 0.1f)
			{
				this.touche = 0;
				targetPosition = new Vector3(0, 14, -60.9f);
				// Each run applies only one SmoothDamp step, so movement builds up across the runs
				// started each frame, which share velocity.
				this.transform.localPosition = Vector3.SmoothDamp(this.transform.localPosition, targetPosition, ref this.velocity, this.smoothTime);
				yield return new WaitForSeconds(2);
				this.cooldown = 0;
			}
		}
		else
		{
			this.touche = 1;
			targetPosition = new Vector3(0, 14.1f, -32.1f);
			this.transform.localPosition = Vector3.SmoothDamp(this.transform.localPosition, targetPosition, ref this.velocity, this.smoothTime);
			yield return new WaitForSeconds(12);
			this.cooldown = 1;
		}
	}

	public virtual void Main()
	{
	}
}
