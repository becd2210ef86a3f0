/*
 * Draws a slingshot elastic as a three-point line from slingtie1 through slingjoin to slingtie2,
 * and lets the user grab a ball to drive it. Start adds the LineRenderer with an unlit material
 * carrying elasticTexture. In Update, a press raycasts from the mouse position and focuses on a
 * hit object tagged "ball". While that object is focused and the input moves, the three points are
 * refreshed from the current transforms. On release the focus clears, a Rigidbody of mass 2 is
 * added to this object and the middle point is pulled onto slingtie1.
 */
using UnityEngine;

[System.Serializable]
public class Fire : MonoBehaviour
{
	private GameObject focusObj;  
	public GameObject slingtie1;
	public GameObject slingtie2;
	public GameObject slingjoin;
	public Texture2D elasticTexture; //the texture for the elastic piece between the sticks 

		private LineRenderer lineRenderer;

	// Use this for initialization
	public void Start()
		{
			//dynamic add and  set the linerenderer for the elastic
		
		lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = new Material(Shader.Find("Unlit/Texture"));
		lineRenderer.material.mainTexture = elasticTexture;
		lineRenderer.SetWidth(1,1);
		lineRenderer.SetVertexCount(3);
		
		//set the start point
		lineRenderer.SetPosition(0,slingtie1.transform.position);
		lineRenderer.SetPosition(1,slingjoin.transform.position);
		lineRenderer.SetPosition(2,slingtie2.transform.position);

		}
	
	// Update is called once per frame
	public void Update ()
	{
		// && binds tighter than ||, so this is either a mouse press or a first touch that has just
		// begun.
		if(Input.GetMouseButtonDown(0) || Input.touchCount >0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
		//set focus object
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			
		if(Physics.Raycast(ray,out hit,10000))
		        {   
		        	Debug.Log(hit.transform.gameObject.tag);
		            if(hit.transform.gameObject.tag=="ball")
		        		focusObj = hit.transform.gameObject;              
		        }else return;
		}
		else if(focusObj && (Input.GetMouseButtonUp(0) || Input.touchCount >0 && Input.GetTouch(0).phase == TouchPhase.Ended))
		{
		  //clear the focus object
		  focusObj = null;
		  
		  this.gameObject.AddComponent<Rigidbody>();
		  this.gameObject.rigidbody.mass = 2;
		  float dist = Vector3.Distance(transform.position, slingtie1.transform.position);
		  Vector3 dir = slingtie1.transform.position - transform.position;
		  rigidbody.AddForce(dir * dist * 0);
		  
		 lineRenderer.SetPosition(1,slingtie1.transform.position);
		}
		//if dragging
		else if(focusObj)
		{      
		   // Same grouping: a moving first touch or a held mouse button.
		   if(Input.touchCount >0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetMouseButton(0))
		     {
		        Vector3 screen_position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
		 
		          lineRenderer.SetPosition(0,slingtie1.transform.position);
		          lineRenderer.SetPosition(1,slingjoin.transform.position);
		          lineRenderer.SetPosition(2,slingtie2.transform.position);
		      }      
		}
		
	}
}
