/*
 * Turns this object every frame to face whichever active object tagged CheckPoint is found.
 */
using UnityEngine;

public class lookscript : MonoBehaviour
{
	private Transform target;


    void Start()
    {
		target = GameObject.FindGameObjectWithTag("CheckPoint").transform;

    }
	void Update(){

		target = GameObject.FindGameObjectWithTag("CheckPoint").transform;

		transform.LookAt(target);
	}
}
