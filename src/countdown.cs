using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on threetwooneTxt's object. RAceQuitButton switches it on with time frozen; it shows 3, 2 and
/// 1 on that text one real second apart, then sets time running again and switches itself off.
/// </summary>
public class countdown : MonoBehaviour {

	void OnEnable () {
		StartCoroutine ("count");
	}

	IEnumerator count () {
		for (int i = 3; i > 0; i--) {
			GetComponent<Text> ().text = i.ToString ();
			// Real seconds, since timeScale is 0 until the count ends.
			yield return new WaitForSecondsRealtime (1f);
		}
		Time.timeScale = 1;
		gameObject.SetActive (false);
	}
}
