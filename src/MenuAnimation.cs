/*
 * A MonoBehaviour whose Start and Update hooks are empty.
 */
using UnityEngine;

public class MenuAnimation : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
	
	}
}
