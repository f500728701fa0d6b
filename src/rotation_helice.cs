/*
 * Spins the object around its local x axis at rotationSpeed degrees per second, 700 by default.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rotation_helice : MonoBehaviour
{
	internal float rotationSpeed;

	public rotation_helice()
	{
		this.rotationSpeed = 700;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(this.rotationSpeed * Time.deltaTime, 0, 0);
	}

	public virtual void Main()
	{
	}
}
