/*
 * Chases and shoots at a target that wanders between the player and four spawn-point objects,
 * picked by a random index in xxx. Update re-rolls that index with a one-in-twenty chance per
 * frame, and values outside 1 to 5 keep the previous target. Movement speed, health, scoring and
 * destruction work as in AI2, except that only Bullet(Clone) collisions cost health;
 * BIGBUMM(Clone) acts only through the trigger.
 */
using UnityEngine;

[System.Serializable]
public class AI_3 : MonoBehaviour {


	public Transform Player;

	public Transform vegyescel_1;
	public Transform vegyescel_2;
	public Transform vegyescel_3;
	public Transform vegyescel_4;

	public float rotspeed = 4;
	public int MoveSpeed = 4;
	public int MaxDist = 10;
	public int MinDist = 5;
	
	public float Healt = 30f;
	public float HealtMin = 5f;
	
	public Transform bullet_1;
	
	public Transform explosion_1;

	public Transform createeffect;

	public Transform choosed;

	public int xxx;


	public Transform bulletShoot_1;
	public float shootForce = 1000;
	public Vector3 relativePositionOffset = Vector3.zero;
	
	void Start () {
		Player = GameObject.Find("PLAYER").transform;
		vegyescel_1 = GameObject.Find("SpawnPoint_1").transform;
		vegyescel_2 = GameObject.Find("SpawnPoint_2").transform;
		vegyescel_3 = GameObject.Find("SpawnPoint_3").transform;
		vegyescel_4 = GameObject.Find("SpawnPoint_4").transform;

		transform.parent = GameObject.Find("forogkozepnagylap").transform;

		transform.position = new Vector3 (transform.position.x, transform.position.y, -130);

		Instantiate(createeffect, transform.position, Quaternion.identity);

		// Defaults the target to the player, so rolls that match no case still leave a valid
		// target.
		choosed = Player;

		// Integer Random.Range excludes its upper bound, so xxx starts in 0 to 5; Random.Range(0,
		// 20) > 18 holds only for 19, a one-in-twenty chance of widening the roll to 0 to 14,
		// where 0 and 6 to 14 keep the player.
		xxx = Random.Range(0,6);
		if (Random.Range (0, 20) > 18)
						xxx = Random.Range (0, 15);
		switch (xxx) {
		case 1:
			choosed = vegyescel_1;
			break;
		case 2:
			choosed = vegyescel_2;
			break;
		case 3:
			choosed = vegyescel_3;
			break;
		case 4:
			choosed = vegyescel_4;
			break;
		case 5:
			choosed = Player;
			break;
				}
	}
	
	void Update () {

		// Each frame has a one-in-twenty chance to re-roll xxx in 0 to 12; otherwise the switch
		// just reassigns the current target.
		if (Random.Range (0, 20) > 18)
			xxx = Random.Range (0, 13);
		switch (xxx) {
		case 1:
			choosed = vegyescel_1;
			break;
		case 2:
			choosed = vegyescel_2;
			break;
		case 3:
			choosed = vegyescel_3;
			break;
		case 4:
			choosed = vegyescel_4;
			break;
		case 5:
			choosed = Player;
			break;
				}


		float[] spectrum = AudioListener.GetSpectrumData(256,0,FFTWindow.BlackmanHarris);

		float speedaudio = (spectrum[3]+spectrum[1]+spectrum[2]+spectrum[4]+spectrum[5])*30;


		transform.LookAt (choosed);
		float playeraudiospeed = MoveSpeed + speedaudio;
		// Within MinDist it neither moves nor fires.
		if (Vector3.Distance (transform.position, choosed.position) < MinDist) {
		} else {
			transform.position += transform.forward * playeraudiospeed * Time.deltaTime;
			// The MaxDist test uses the position after this frame's step; farther than MaxDist it
			// moves without firing.
			if (Vector3.Distance (transform.position, choosed.position) > MaxDist) {
			} else {
				// Only 29 passes, a one-in-thirty chance per frame; at 60 frames per second that
				// averages two shots per second.
				if (Random.Range (0, 30) > 28) {
						Transform ShootClone = Instantiate (bulletShoot_1,
	                                      transform.position + relativePositionOffset,
	                                      Quaternion.identity);
						// The clone is pushed with shootForce along this enemy's local up axis,
						// not along its facing toward the target.
						ShootClone.GetComponent<Rigidbody> ().AddForce (transform.up * shootForce);
				}
			}
		}

		if(Healt < 1)
		{
			Destroy(gameObject, 0);
			Instantiate(explosion_1, transform.position, Quaternion.identity);
			SCOREDRAW sCOREDRAW = GameObject.Find("Text_Scoree").GetComponent(typeof(SCOREDRAW)) as SCOREDRAW;
			sCOREDRAW.pointpluss();
		}

	}
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.name == "stone_1"  || collision.gameObject.name == "stone_2" || collision.gameObject.name == "stone_3" || collision.gameObject.name == "stone_4" || collision.gameObject.name == "stone_5"  )
		{
			Instantiate(explosion_1, transform.position, Quaternion.identity);
			Destroy(gameObject, 0);
		}
		
		if(collision.gameObject.name == "PLAYER")
		{
			Instantiate(explosion_1, transform.position, Quaternion.identity);
			SCOREDRAW sCOREDRAW = GameObject.Find("Text_Scoree").GetComponent(typeof(SCOREDRAW)) as SCOREDRAW;
			sCOREDRAW.shieldMinus_2();

			Destroy(gameObject, 0);
		}
		
		if(collision.gameObject.name == "Bullet(Clone)")
		{
			Destroy(collision.gameObject, 0);
			Healt -= HealtMin;
		}
	}
	
	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.name == "BIGBUMM(Clone)")
		{
			Destroy(gameObject, 0);


			Instantiate(explosion_1, transform.position, Quaternion.identity);
			SCOREDRAW sCOREDRAW = GameObject.Find("Text_Scoree").GetComponent(typeof(SCOREDRAW)) as SCOREDRAW;

			sCOREDRAW.pointpluss();
		}
	}
}
