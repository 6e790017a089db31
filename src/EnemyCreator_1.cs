/*
 * Spawns enemies at random points on the z = -130 plane on a timer that audio loudness speeds up,
 * adding one more enemy during loud waves.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCreator_1 : MonoBehaviour {

	public Transform enemy_1;
	public Transform enemy_2;
	public Transform enemy_3;
	public Transform enemy_4;
	public Transform enemy_5;
	public float clock = 0;
	public float wawe = 10f;
	public int waweNum = 1;

	public float timer1 = 0;
	
	void Start () {

	}
	

	void Update () {
		float[] spectrum = AudioListener.GetSpectrumData(256,0,FFTWindow.BlackmanHarris);
		float speedaudio = (spectrum[3]+spectrum[1]+spectrum[2]+spectrum[4]+spectrum[5])*50;

		// Bins 2 and 3 are added on top of elapsed time, so loud music reaches wawe (10) in well
		// under ten seconds.
		clock += Time.deltaTime + spectrum[3]+spectrum[2];

		timer1 += Time.deltaTime;

		if (timer1 > 5) 
			timer1 = 0;

		if(clock > wawe){

			clock = 0;

			Vector3 spawnPoint = new Vector3 (Random.Range (-45f, 45f), Random.Range (-25f, 25f), -130f);
			float pick = Random.Range(0f,1f);

			// Roughly half the waves place two enemy_1 at one point and the rest a single enemy_2.
			if(pick > 0.5f)
			{
				Instantiate(enemy_1, spawnPoint, Quaternion.identity);
				Instantiate(enemy_1, spawnPoint, Quaternion.identity);
			}
			else
			{
				Instantiate(enemy_2, spawnPoint, Quaternion.identity);
			}

			// speedaudio exceeds 10 when bins 1 to 5 sum above 0.2; only then is an extra enemy
			// spawned and waweNum counted.
			if(speedaudio > 10)
			{
				Vector3 extraSpawnPoint = new Vector3 (Random.Range (-45f, 45f), Random.Range (-25f, 25f), -130f);
				float extraPick = Random.Range(0f,1f);
				
				if(extraPick > 0.5f)
				{
					Instantiate(enemy_1, extraSpawnPoint, Quaternion.identity);
				}
				else
				{
					Instantiate(enemy_2, extraSpawnPoint, Quaternion.identity);
				}
				waweNum++;
			}
		}
	}
}
