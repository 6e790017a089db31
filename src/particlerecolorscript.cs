/*
 * At start, reads three colour components from the shoot_2_LR component on the object named
 * "Shoot_left". It writes that colour, fully opaque, into every key of this object's
 * ParticleAnimator colour animation.
 */
using System;
using UnityEngine;

[Serializable]
public class particlerecolorscript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Color color;
	public UnityEngine.Transform target;

	public particlerecolorscript()
	{
		color = new UnityEngine.Color(0.2f, 0.3f, 0.4f, 0.5f);
	}

	public virtual void Start()
	{
		float red = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col1a();
		float green = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col2a();
		float blue = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col3a();
		UnityEngine.ParticleAnimator animator = GetComponent<UnityEngine.ParticleAnimator>();
		UnityEngine.Color[] colors = animator.colorAnimation;
		// Setting all five keys to one colour keeps the particles that colour for their whole
		// life. The edited array is assigned back below so the animator receives it.
		colors[0] = new UnityEngine.Color(red, green, blue, 1f);
		colors[1] = new UnityEngine.Color(red, green, blue, 1f);
		colors[2] = new UnityEngine.Color(red, green, blue, 1f);
		colors[3] = new UnityEngine.Color(red, green, blue, 1f);
		colors[4] = new UnityEngine.Color(red, green, blue, 1f);
		animator.colorAnimation = colors;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
