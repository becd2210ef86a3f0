/*
 * Fires arrows from a bow with a single touch, using slots 1 to 49 of the arrow and refer arrays;
 * i is the current slot. A touch that begins near holder fills that slot and parents both objects
 * to the bow. Dragging moves holder, spher and the arrow, keeping the pull distance from the bow
 * between min and max. Release launches the pair with a speed set by the pull and then advances i.
 * Update keeps every arrow so far aimed at its refer, so arrows point along their flight.
 */
using UnityEngine;
using System.Collections;

public class bowarrow : MonoBehaviour {
	private Transform[] arrow = new Transform[50];
	private Transform[] refer = new Transform[50];
	public Transform holder;
	public Transform prefab_arrow;
	public Transform prefab_refer;
	public Transform bow;
	public Transform spher;
	public Transform referpos;
	private Touch touch;
	private bool spher_bool;
	private bool flag;
	private bool mouse;
	private bool[] follow = new bool[50];
	private Vector3 pos;
	private Vector3 pos_bow;
	private int i = 1;
	private int j = 1;
	public float min;
	public float max;

	public void Start() {
		spher.position = holder.position;
	}

	public void Update() {
		// Slots 1 to i are covered; index 0 is never used.
		for (j = 1; j <= i; j++) {
			if (arrow[j] != null && refer[j] != null)
				arrow[j].LookAt(refer[j], Vector3.forward);
		}
		// Set after a release and cleared by a new grab, so between shots spher follows holder.
		if (spher_bool)
			spher.position = holder.position;
		// The bow's screen depth is used for every touch-to-world conversion, so dragged points
		// stay at the bow's distance from the camera.
		pos_bow = Camera.main.WorldToScreenPoint(bow.position);
		if (Input.GetMouseButtonDown(0))
			mouse = true;
		if (Input.GetMouseButtonUp(0))
			mouse = false;
		// Only a single touch drives the grab, drag and release steps.
		if (Input.touchCount == 1) {
			touch = Input.GetTouch(0);
			if (touch.phase == TouchPhase.Began)
				OnMouseDown();
			if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				OnMouseDrag();
			if (touch.phase == TouchPhase.Ended)
				StartCoroutine(OnMouseUp());
		}
	}

	public void OnMouseDown() {
		Vector3 holderScreen = Camera.main.WorldToScreenPoint(holder.position);
		// The grab counts only within 20 screen pixels of holder.
		if (Vector2.Distance(holderScreen, Input.mousePosition) < 20) {
			Vector3 start = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, pos_bow.z));
			holder.position = start;
			spher.position = start;
			// After i wraps, existing objects in the slot are reused and moved, not created again.
			if (arrow[i] == null)
				arrow[i] = Instantiate(prefab_arrow) as Transform;
			arrow[i].position = holder.position;
			if (arrow[i] != null) {
				arrow[i].LookAt(bow, Vector3.forward);
				arrow[i].parent = bow;
			}
			follow[i] = false;
			if (refer[i] == null)
				refer[i] = Instantiate(prefab_refer) as Transform;
			refer[i].position = referpos.position;
			refer[i].parent = bow;
			// This enables dragging until the release step clears it.
			flag = true;
			spher_bool = false;
		}
	}

	public void OnMouseDrag() {
		if (flag) {
			// pos takes the new touch point only while the mouse button is held; otherwise the
			// last pos is used.
			if (mouse)
				pos = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, pos_bow.z));
			holder.position = pos;
			spher.position = pos;
			if (arrow[i] != null) {
				arrow[i].position = pos;
				arrow[i].LookAt(bow, Vector3.forward);
			}
			bow.transform.LookAt(pos);
		}
		// Inside the ring of min to max, the arrow aims at its refer; outside it, the point is
		// pulled back onto the nearer limit.
		if (Vector3.Distance(pos, bow.position) <= max && Vector3.Distance(pos, bow.position) >= min) {
			spher.position = pos;
			holder.position = spher.position;
			if (arrow[i] != null && refer[i] != null) {
				arrow[i].position = pos;
				arrow[i].LookAt(refer[i], Vector3.forward);
			}
			bow.transform.LookAt(pos);
		} else if (Vector3.Distance(pos, bow.position) >= max) {
			ClampTo(max);
		} else if (Vector3.Distance(pos, bow.position) <= min) {
			ClampTo(min);
		}
	}

	private void ClampTo(float limit) {
		float bowX = bow.position.x;
		float bowY = bow.position.y;
		// This moves the x and y offset from the bow to length limit along the same direction,
		// keeping pos.z. With the bow at the origin, pos at (6,8,0) and limit 5, the result is
		// (3,4,0).
		float newX = bowX + (pos.x - bowX) * limit / Vector3.Distance(bow.position, pos);
		float newY = bowY + (pos.y - bowY) * limit / Vector3.Distance(bow.position, pos);
		Vector3 clamped = new Vector3(newX, newY, pos.z);
		spher.position = clamped;
		holder.position = spher.position;
		if (arrow[i] != null && refer[i] != null) {
			arrow[i].position = clamped;
			arrow[i].LookAt(refer[i], Vector3.forward);
		}
		// The bow still aims at the unclamped pos.
		bow.transform.LookAt(pos);
	}

	public IEnumerator OnMouseUp() {
		if (arrow[i] != null && refer[i] != null) {
			refer[i].parent = null;
			refer[i].rigidbody.useGravity = true;
			// Speed is 15 times the pull distance, so a pull of 2 units gives 30. refer gets the
			// same velocity.
			arrow[i].rigidbody.velocity = arrow[i].forward * 15f * Vector3.Distance(bow.position, holder.position);
			refer[i].rigidbody.velocity = arrow[i].rigidbody.velocity;
			arrow[i].LookAt(refer[i], Vector3.forward);
			follow[i] = true;
			// Arrow gravity starts 0.1 seconds after launch; refer falls at once.
			yield return new WaitForSeconds(0.1f);
			arrow[i].rigidbody.useGravity = true;
		}
		spher.position = holder.position;
		spher_bool = true;
		// After slot 49, i returns to 1, so the oldest arrows are reused.
		if (i < 49) {
			i++;
		} else {
			i = 1;
			j = 1;
		}
		flag = false;
	}
}
