/*
 * Drives one enemy that turns toward the object named PLAYER and flies at it, stopping inside
 * MinDist, with louder low audio bins making it faster. Bullet hits lower Healt, and below 1 it
 * explodes and scores through the SCOREDRAW on Text_Scoree, as does entering a BIGBUMM(Clone)
 * trigger. Touching a stone or the player destroys it without scoring; player contact also drains
 * shield.
 */
using UnityEngine;

[System.Serializable]
public class AI2 : MonoBehaviour {

	public Transform Player;

	
	public int MoveSpeed = 4;
	public int MaxDist = 10;
	public int MinDist = 5;
	
	public float Healt = 30f;
	public float HealtMin = 5f;
	
	public Transform bullet_1;

	public Transform explosion_1;

	public Transform createeffect;
	
	
	void Start () {
		Player = GameObject.Find("PLAYER").transform;
		// Parenting under forogkozepnagylap makes the enemy follow that object's movement and
		// rotation.
		transform.parent = GameObject.Find("forogkozepnagylap").transform;
		transform.position = new Vector3 (transform.position.x, transform.position.y, -130);
	
		Instantiate(createeffect, transform.position, Quaternion.identity);
	}
	
	void Update () {


		float[] spectrum = AudioListener.GetSpectrumData(256,0,FFTWindow.BlackmanHarris);
		// Bins 1 to 5 of a 256-bin spectrum of channel 0 are summed and scaled by 30; a sum of 0.1
		// adds 3, so MoveSpeed 4 becomes 7 units per second.
		float speedaudio = (spectrum[3]+spectrum[1]+spectrum[2]+spectrum[4]+spectrum[5])*30;

		transform.LookAt (Player);
		float playeraudiospeed = MoveSpeed + speedaudio;
		if (Vector3.Distance (transform.position, Player.position) < MinDist) {
		} else {
			transform.position += transform.forward * playeraudiospeed * Time.deltaTime;
		}

		if(Healt < 1)
		{
			// Destroy with delay 0 still takes effect only after this frame's Update, so
			// transform.position below is still readable.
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
		
		if(collision.gameObject.name == "Bullet(Clone)" || collision.gameObject.name == "BIGBUMM(Clone)")
		{
			Destroy(collision.gameObject, 0);
			// With Healt 30 and HealtMin 5, the sixth hit leaves 0, which passes the Healt < 1
			// test on the next Update.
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
