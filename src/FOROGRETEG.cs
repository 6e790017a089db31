/*
 * Reparents its object under forogkozepnagylap at start and does nothing per frame.
 */
using UnityEngine;

[System.Serializable]
public class FOROGRETEG : MonoBehaviour {

	public FOROGRETEG(){
	}

	void Start () {
				transform.parent = GameObject.Find("forogkozepnagylap").transform;
		}
	

	void Update () {
	}
}
