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
		// Finds Shoot_left and its component three times; both must exist when Start runs or the
		// cast result is null and the call throws.
		float num = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col1a();
		float num2 = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col2a();
		float num3 = ((shoot_2_LR) UnityEngine.GameObject.Find("Shoot_left").GetComponent(typeof(shoot_2_LR))).col3a();
		float[] fArray = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.Hamming);
		UnityEngine.ParticleAnimator componentOf = ((UnityEngine.Component) this).GetComponent<UnityEngine.ParticleAnimator>();
		// The colours are edited in a local array and then assigned back, so the animator only
		// sees them after the assignment at the end.
		UnityEngine.Color[] color = componentOf.colorAnimation;
		// This sum is computed but nothing below reads it, so it has no effect on the colours.
		float num4 = (fArray[3] + fArray[2] + fArray[4] + fArray[5]) * 20f;
		// All five animation slots get one opaque colour, so particles keep a constant colour over
		// their lifetime; colorAnimation must hold at least five entries.
		UnityEngine.Color color2 = color[0] = new UnityEngine.Color(num, num2, num3, 1f);
		UnityEngine.Color color3 = color[1] = new UnityEngine.Color(num, num2, num3, 1f);
		UnityEngine.Color color4 = color[2] = new UnityEngine.Color(num, num2, num3, 1f);
		UnityEngine.Color color5 = color[3] = new UnityEngine.Color(num, num2, num3, 1f);
		UnityEngine.Color color6 = color[4] = new UnityEngine.Color(num, num2, num3, 1f);
		UnityEngine.Color[] colorAnimation = componentOf.colorAnimation = color;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
