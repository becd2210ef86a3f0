/*
 * Destroys its own game object five seconds after a coroutine started from Update begins.
 */
using UnityEngine;
using System.Collections;

public class e : MonoBehaviour {
	public void Update() {
		StartCoroutine(destroy());
	}

	public IEnumerator destroy() {
		if (transform) {
			yield return new WaitForSeconds(5f);
			Destroy(transform.gameObject);
		}
	}
}
