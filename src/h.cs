/*
 * Draws a two-point line from this object to spher, refreshed each frame. Update writes vertices 0
 * and 1, so lengthOfLineRenderer must be at least 2.
 */
using UnityEngine;

public class h : MonoBehaviour {
	public int lengthOfLineRenderer = 2;
	private LineRenderer lineRenderer;
	public GameObject spher;

	public void Start() {
		lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
		lineRenderer.SetVertexCount(lengthOfLineRenderer);
	}

	public void Update() {
		lineRenderer.SetPosition(0, transform.position);
		lineRenderer.SetPosition(1, spher.transform.position);
	}
}
