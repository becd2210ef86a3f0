using UnityEngine;

/// <summary>
/// This component holds no state, and its Update body is empty.
/// </summary>
[System.Serializable]
public class Dra : MonoBehaviour
{
	// Update is called once per frame
	public void Update()
	{
		
	}
}
