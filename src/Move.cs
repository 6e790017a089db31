/*
 * An empty component whose constructor, Start and Update all do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour {

	public Move(){
	}

	void Start () {
	}
	

	void Update () {
	}
}
