using UnityEngine;

/// <summary>
/// Logs when a collider tagged "racer" enters this trigger. The object needs a collider set as a
/// trigger, and one of the two objects needs a Rigidbody, for OnTriggerEnter to fire.
/// </summary>
public class EnemyCarDetector : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void  OnTriggerEnter( Collider col){
        // The tag string must match the rivals' tag exactly, case included.
        if (col.tag == "racer")
        {
            Debug.Log("enemy car active");
        }
    }
}
