/*
 * Each frame, reads the audio listener's spectrum and snaps this object's position to 50 or -50 on
 * x, y or z when certain frequency bins are above 0.01. The checks run in a fixed order, and each
 * one overwrites a single axis. Within a frame, the last active bin in that order decides each
 * axis. An axis with no active bin keeps its previous value. Start and Main do nothing.
 */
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
		// Takes 256 bins from channel 0 with a Hamming window; every index used below lies between
		// 3 and 157, inside the array.
		float[] fArray = UnityEngine.AudioListener.GetSpectrumData(256, 0, UnityEngine.FFTWindow.Hamming);
		// A bin triggers only when strictly above 0.01. Across neighbouring bins the signs
		// alternate: bins 3, 5 and 7 set z to -50, and bins 4 and 6 set it to 50. For example, if
		// bins 3 and 4 are both active, z ends at 50 because bin 4 is checked later.
		if (!(fArray[3] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[4] <= 0.01f))
		{
			transform.position = transform.position with { z = 50 };
		}
		if (!(fArray[5] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[6] <= 0.01f))
		{
			transform.position = transform.position with { z = 50 };
		}
		if (!(fArray[7] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[53] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
		if (!(fArray[54] <= 0.01f))
		{
			transform.position = transform.position with { y = 50 };
		}
		if (!(fArray[55] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
		if (!(fArray[56] <= 0.01f))
		{
			transform.position = transform.position with { y = 50 };
		}
		if (!(fArray[57] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
		// x is set first by bins 23-27 and then by bins 13-17. Because the second group runs
		// later, any active bin among 13-17 overrides the result of 23-27.
		if (!(fArray[23] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		if (!(fArray[24] <= 0.01f))
		{
			transform.position = transform.position with { x = 50 };
		}
		if (!(fArray[25] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		if (!(fArray[26] <= 0.01f))
		{
			transform.position = transform.position with { x = 50 };
		}
		if (!(fArray[27] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		if (!(fArray[13] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		if (!(fArray[14] <= 0.01f))
		{
			transform.position = transform.position with { x = 50 };
		}
		if (!(fArray[15] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		if (!(fArray[16] <= 0.01f))
		{
			transform.position = transform.position with { x = 50 };
		}
		if (!(fArray[17] <= 0.01f))
		{
			transform.position = transform.position with { x = -50 };
		}
		// z works the same way, since bins 153-157 run after 3-7 and override them. y likewise
		// takes 53-57 and then 123-127, with the later group winning.
		if (!(fArray[153] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[154] <= 0.01f))
		{
			transform.position = transform.position with { z = 50 };
		}
		if (!(fArray[155] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[156] <= 0.01f))
		{
			transform.position = transform.position with { z = 50 };
		}
		if (!(fArray[157] <= 0.01f))
		{
			transform.position = transform.position with { z = -50 };
		}
		if (!(fArray[123] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
		if (!(fArray[124] <= 0.01f))
		{
			transform.position = transform.position with { y = 50 };
		}
		if (!(fArray[125] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
		if (!(fArray[126] <= 0.01f))
		{
			transform.position = transform.position with { y = 50 };
		}
		if (!(fArray[127] <= 0.01f))
		{
			transform.position = transform.position with { y = -50 };
		}
	}

	public virtual void Main()
	{
	}
}
