/*
 * Declares position, scale and parent fields; its Update does nothing.
 */
using UnityEngine;

public class FollowWithCanvas : MonoBehaviour {
	

	Vector3 recordPos;
	public Transform tra_parent;

	Vector3 pos_record;
	float scale;
	float center_y;


	void Update () {

	}
}
