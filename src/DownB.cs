/*
 * While GameStart.StartCanGo is true, each touch inside DownButton lowers this object by 0.01,
 * clamped to [-1, -0.1]. Two touches on the button lower it twice in one frame, and a height of
 * -0.95 becomes -0.96.
 */
using UnityEngine;

[System.Serializable]
public class DownB : MonoBehaviour
{
	public GUITexture DownButton;
	// Use this for initialization
	public void Start()
	{
	
	}
	// Update is called once per frame
	public void Update()
		{
	int numTouches = Input.touchCount;
if (numTouches > 0 && GameStart.StartCanGo==true) 
{
        for(int i = 0; i < numTouches; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (DownButton.HitTest(touch.position)  )
           {
  		float y = Mathf.Clamp (transform.position.y-0.01f,-1,-0.1f);
   
      	Vector3 position = transform.position;
      		position.y = y;
      		transform.position = position;	
      		}
   }
}}
}
