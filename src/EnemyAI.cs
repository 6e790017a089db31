/*
 * Homes on the object tagged Player, turning part of the way toward it each frame and always
 * advancing at moveSpeed.
 */
using UnityEngine;

[System.Serializable]
public class EnemyAI : MonoBehaviour {

	public Transform target;
	
	public int moveSpeed = 20;
	public int rotationSpeed = 5;
	
	public Transform myTransform;
	
	void Awake(){
		myTransform = transform; 
		transform.parent = GameObject.Find("forogkozepnagylap").transform;
	}
	
	void Start(){

		target = GameObject.FindWithTag("Player").transform;
	}
	
	void Update () {
		
		// The blend factor is 5 times deltaTime, about 0.08 at 60 frames per second.
		myTransform.rotation = Quaternion.Slerp (myTransform.rotation, Quaternion.LookRotation (target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		
		myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
	}
}
