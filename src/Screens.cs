/*
 * Scales every GUITexture inset and GUIText offset present at Start from a 480 by 800 layout to
 * the current screen size, with separate factors for width and height.
 */
using UnityEngine;

public class Screens : MonoBehaviour {
	public Vector2	oriScale;
	public Vector2 pixelOffset;
	public Screens () {
		oriScale =new Vector2(480.0f, 800.0f);
	}
	void Start () { 
		GUITexture[] guiTexture = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		GUIText[] guiText = FindObjectsOfType(typeof(GUIText)) as GUIText[];
		
		Vector2	multiplier;
		// On a 960 by 1600 screen both factors are 2, so an inset of (10, 20, 50, 50) becomes (20,
		// 40, 100, 100).
		multiplier.x=Screen.width/480.0f ;
		multiplier.y=Screen.height/800.0f ;
		
		// Only elements that exist when Start runs are scaled, and each is scaled once.
		foreach (GUITexture texture in guiTexture) {
			texture.pixelInset = new Rect(texture.pixelInset.x * multiplier.x ,
		                             texture.pixelInset.y * multiplier.y ,
		                             texture.pixelInset.width * multiplier.x ,
		                             texture.pixelInset.height * multiplier.y );
		}
		foreach(GUIText text in guiText){
			// pixelOffset is a Vector2, so the Vector3 built here loses its zero z.
			text.pixelOffset = new Vector3 (	text.pixelOffset.x* multiplier.x ,
		                               	text.pixelOffset.y*multiplier.y);
		}
		
	}

}
