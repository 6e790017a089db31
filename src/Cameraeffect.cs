/*
 * Keeps the camera aimed at the PLAYER object every frame.
 */
using UnityEngine;

[System.Serializable]
public class Cameraeffect : MonoBehaviour {

	public float Bests = 50;
	public Transform target;

	void Start () {
		Bests = 50;
		target = GameObject.Find("PLAYER").transform;
	}
	
	void Update () {
		Transform _player = GameObject.Find("PLAYER").transform;
		Transform child_1 = GameObject.Find("KOZPONT").transform;
		transform.LookAt (target);
		Quaternion rotation = transform.rotation;
		// This is the quaternion's raw z component, not a roll angle in degrees.
		rotation.z = 0;
		transform.rotation = rotation;
	}
}
