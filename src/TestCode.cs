/*
 * Holds sample public fields; its RPC method ignores both arguments, overwrites bla and adds
 * another TestCode component.
 */
using UnityEngine;

public class TestCode : MonoBehaviour {
	public string bla = "myValue";
	public string bla2;
	public int harra;
	public int[] harArray = new int[20];

	[RPC]
	public void StartX(string blaY, int bla2X) {
		bla = "newValue...";
		gameObject.AddComponent(typeof(TestCode));
	}
}
