using System;
using UnityEngine;

[Serializable]
public class linerenderr : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Reads 256 spectrum bins from channel 0 every frame; the array length must stay at least
		// 158 because bin 157 is the highest index read below.
		float[] fArray = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.Hamming);
		// Each block below uses the same 0.01 threshold: a bin at or below it leaves the position
		// untouched, so in a quiet frame the object keeps wherever it was last placed.
		if (!(fArray[3] <= 0.01f))
		{
			int num = -50;
			UnityEngine.Vector3 vector = this.transform.position;
			// Position is a struct copy, so the edited vector must be written back to the
			// transform or the change is lost.
			float num2 = vector.z = num;
			UnityEngine.Vector3 vector2 = this.transform.position = vector;
		}
		// Blocks run in source order and later ones overwrite the same axis, so when several bins
		// on one axis are loud the last one wins; with bins 3 and 4 both loud, z ends at 50.
		if (!(fArray[4] <= 0.01f))
		{
			int num3 = 50;
			UnityEngine.Vector3 vector3 = this.transform.position;
			float num4 = vector3.z = num3;
			UnityEngine.Vector3 vector4 = this.transform.position = vector3;
		}
		if (!(fArray[5] <= 0.01f))
		{
			int num5 = -50;
			UnityEngine.Vector3 vector5 = this.transform.position;
			float num6 = vector5.z = num5;
			UnityEngine.Vector3 vector6 = this.transform.position = vector5;
		}
		if (!(fArray[6] <= 0.01f))
		{
			int num7 = 50;
			UnityEngine.Vector3 vector7 = this.transform.position;
			float num8 = vector7.z = num7;
			UnityEngine.Vector3 vector8 = this.transform.position = vector7;
		}
		if (!(fArray[7] <= 0.01f))
		{
			int num9 = -50;
			UnityEngine.Vector3 vector9 = this.transform.position;
			float num10 = vector9.z = num9;
			UnityEngine.Vector3 vector10 = this.transform.position = vector9;
		}
		// Bins 53 to 57 drive y with the same alternating -50 and 50 pattern; bins 123 to 127
		// later can override the result.
		if (!(fArray[53] <= 0.01f))
		{
			int num11 = -50;
			UnityEngine.Vector3 vector11 = this.transform.position;
			float num12 = vector11.y = num11;
			UnityEngine.Vector3 vector12 = this.transform.position = vector11;
		}
		if (!(fArray[54] <= 0.01f))
		{
			int num13 = 50;
			UnityEngine.Vector3 vector13 = this.transform.position;
			float num14 = vector13.y = num13;
			UnityEngine.Vector3 vector14 = this.transform.position = vector13;
		}
		if (!(fArray[55] <= 0.01f))
		{
			int num15 = -50;
			UnityEngine.Vector3 vector15 = this.transform.position;
			float num16 = vector15.y = num15;
			UnityEngine.Vector3 vector16 = this.transform.position = vector15;
		}
		if (!(fArray[56] <= 0.01f))
		{
			int num17 = 50;
			UnityEngine.Vector3 vector17 = this.transform.position;
			float num18 = vector17.y = num17;
			UnityEngine.Vector3 vector18 = this.transform.position = vector17;
		}
		if (!(fArray[57] <= 0.01f))
		{
			int num19 = -50;
			UnityEngine.Vector3 vector19 = this.transform.position;
			float num20 = vector19.y = num19;
			UnityEngine.Vector3 vector20 = this.transform.position = vector19;
		}
		// Bins 23 to 27 set x, but bins 13 to 17 run afterwards and replace x whenever any of them
		// is loud, despite lying lower in the spectrum.
		if (!(fArray[23] <= 0.01f))
		{
			int num21 = -50;
			UnityEngine.Vector3 vector21 = this.transform.position;
			float num22 = vector21.x = num21;
			UnityEngine.Vector3 vector22 = this.transform.position = vector21;
		}
		if (!(fArray[24] <= 0.01f))
		{
			int num23 = 50;
			UnityEngine.Vector3 vector23 = this.transform.position;
			float num24 = vector23.x = num23;
			UnityEngine.Vector3 vector24 = this.transform.position = vector23;
		}
		if (!(fArray[25] <= 0.01f))
		{
			int num25 = -50;
			UnityEngine.Vector3 vector25 = this.transform.position;
			float num26 = vector25.x = num25;
			UnityEngine.Vector3 vector26 = this.transform.position = vector25;
		}
		if (!(fArray[26] <= 0.01f))
		{
			int num27 = 50;
			UnityEngine.Vector3 vector27 = this.transform.position;
			float num28 = vector27.x = num27;
			UnityEngine.Vector3 vector28 = this.transform.position = vector27;
		}
		if (!(fArray[27] <= 0.01f))
		{
			int num29 = -50;
			UnityEngine.Vector3 vector29 = this.transform.position;
			float num30 = vector29.x = num29;
			UnityEngine.Vector3 vector30 = this.transform.position = vector29;
		}
		// With bins 13 to 17 all loud, x ends at -50 because bin 17 is checked last.
		if (!(fArray[13] <= 0.01f))
		{
			int num31 = -50;
			UnityEngine.Vector3 vector31 = this.transform.position;
			float num32 = vector31.x = num31;
			UnityEngine.Vector3 vector32 = this.transform.position = vector31;
		}
		if (!(fArray[14] <= 0.01f))
		{
			int num33 = 50;
			UnityEngine.Vector3 vector33 = this.transform.position;
			float num34 = vector33.x = num33;
			UnityEngine.Vector3 vector34 = this.transform.position = vector33;
		}
		if (!(fArray[15] <= 0.01f))
		{
			int num35 = -50;
			UnityEngine.Vector3 vector35 = this.transform.position;
			float num36 = vector35.x = num35;
			UnityEngine.Vector3 vector36 = this.transform.position = vector35;
		}
		if (!(fArray[16] <= 0.01f))
		{
			int num37 = 50;
			UnityEngine.Vector3 vector37 = this.transform.position;
			float num38 = vector37.x = num37;
			UnityEngine.Vector3 vector38 = this.transform.position = vector37;
		}
		if (!(fArray[17] <= 0.01f))
		{
			int num39 = -50;
			UnityEngine.Vector3 vector39 = this.transform.position;
			float num40 = vector39.x = num39;
			UnityEngine.Vector3 vector40 = this.transform.position = vector39;
		}
		// Bins 153 to 157 run after bins 3 to 7 and so take priority for z within the same frame.
		if (!(fArray[153] <= 0.01f))
		{
			int num41 = -50;
			UnityEngine.Vector3 vector41 = this.transform.position;
			float num42 = vector41.z = num41;
			UnityEngine.Vector3 vector42 = this.transform.position = vector41;
		}
		if (!(fArray[154] <= 0.01f))
		{
			int num43 = 50;
			UnityEngine.Vector3 vector43 = this.transform.position;
			float num44 = vector43.z = num43;
			UnityEngine.Vector3 vector44 = this.transform.position = vector43;
		}
		if (!(fArray[155] <= 0.01f))
		{
			int num45 = -50;
			UnityEngine.Vector3 vector45 = this.transform.position;
			float num46 = vector45.z = num45;
			UnityEngine.Vector3 vector46 = this.transform.position = vector45;
		}
		if (!(fArray[156] <= 0.01f))
		{
			int num47 = 50;
			UnityEngine.Vector3 vector47 = this.transform.position;
			float num48 = vector47.z = num47;
			UnityEngine.Vector3 vector48 = this.transform.position = vector47;
		}
		if (!(fArray[157] <= 0.01f))
		{
			int num49 = -50;
			UnityEngine.Vector3 vector49 = this.transform.position;
			float num50 = vector49.z = num49;
			UnityEngine.Vector3 vector50 = this.transform.position = vector49;
		}
		// As the last y group, any loud bin from 123 to 127 decides the y value for the frame.
		if (!(fArray[123] <= 0.01f))
		{
			int num51 = -50;
			UnityEngine.Vector3 vector51 = this.transform.position;
			float num52 = vector51.y = num51;
			UnityEngine.Vector3 vector52 = this.transform.position = vector51;
		}
		if (!(fArray[124] <= 0.01f))
		{
			int num53 = 50;
			UnityEngine.Vector3 vector53 = this.transform.position;
			float num54 = vector53.y = num53;
			UnityEngine.Vector3 vector54 = this.transform.position = vector53;
		}
		if (!(fArray[125] <= 0.01f))
		{
			int num55 = -50;
			UnityEngine.Vector3 vector55 = this.transform.position;
			float num56 = vector55.y = num55;
			UnityEngine.Vector3 vector56 = this.transform.position = vector55;
		}
		if (!(fArray[126] <= 0.01f))
		{
			int num57 = 50;
			UnityEngine.Vector3 vector57 = this.transform.position;
			float num58 = vector57.y = num57;
			UnityEngine.Vector3 vector58 = this.transform.position = vector57;
		}
		if (!(fArray[127] <= 0.01f))
		{
			int num59 = -50;
			UnityEngine.Vector3 vector59 = this.transform.position;
			float num60 = vector59.y = num59;
			UnityEngine.Vector3 vector60 = this.transform.position = vector59;
		}
	}

	public virtual void Main()
	{
	}
}
