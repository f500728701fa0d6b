/*
 * Toggles the object between a close local position and the default camera position each time the
 * player's FPS axis passes 0.1, with touche_fps recording which one is active. Start and Update
 * each start a new CameraFPS run every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FirstPersonCamera : MonoBehaviour
{
	public int m_PlayerNumber;

	private Vector3 velocity;

	public int touche_fps;

	public FirstPersonCamera()
	{
		this.m_PlayerNumber = 1;
		this.velocity = Vector3.zero;
		this.touche_fps = 1;
	}

	public virtual void Start()
	{
		this.StartCoroutine(this.CameraFPS());
	}

	public virtual void Update()
	{
		this.StartCoroutine(this.CameraFPS());
	}

	public virtual IEnumerator CameraFPS()
	{
		string fpsAxisName = RuntimeServices.op_Addition("FPS", this.m_PlayerNumber);
		float fpsInputValue = Input.GetAxis(fpsAxisName);

		if (this.touche_fps == 1)
		{
			if (fpsInputValue > 0.1f)
			{
				this.transform.localPosition = new Vector3(0, 1, 8);
				// The flag flips only after 0.2 s, so runs started in the meantime still see the
				// old state.
				yield return new WaitForSeconds(0.2f);
				this.touche_fps = 0;
			}
		}
		else if (fpsInputValue > 0.1f)
		{
			this.transform.localPosition = new Vector3(0, 14.1f, -32.1f);
			yield return new WaitForSeconds(0.2f);
			this.touche_fps = 1;
		}
	}

	public virtual void Main()
	{
	}
}
