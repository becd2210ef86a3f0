/*
 * Shrinks this object by one unit on every axis each frame while its x scale is positive, then
 * zeroes all axes once x drops below zero. A scale of 2.5 goes to 1.5, then 0.5, then passes
 * through -0.5 and is zeroed in that same frame.
 */
using UnityEngine;

[System.Serializable]
public class FailAn : MonoBehaviour
{
	public float speed;
	// Use this for initialization
	public void Start()
	{
	
	}
	
	// Update is called once per frame
	public void Update()
	{
		if (transform.localScale.x>0)
		transform.localScale+= new Vector3(-1,-1,-1);
		
		if (transform.localScale.x<0)
		{
		Vector3 xZeroed = transform.localScale;
      	xZeroed.x = 0;
      	transform.localScale = xZeroed;	
      	Vector3 yZeroed = transform.localScale;
      	yZeroed.y = 0;
      	transform.localScale = yZeroed;	
      	Vector3 zZeroed = transform.localScale;
      	zZeroed.z = 0;
      	transform.localScale = zZeroed;	
		}
	}
}
