/*
 * Draws a two-step pair of GUI buttons laid out in a 480x800 reference space. Awake computes the
 * ratio to the real screen, and OnGUI scales around the top-left corner so every rect is in
 * reference units; a 960x1600 screen gives a scale of (2, 2). The first button shows until pressed
 * and then sets InFo1. The second then shows until pressed and sets des and GameStart.GameCanGo.
 */
using UnityEngine;

[System.Serializable]
public class DesInFo : MonoBehaviour {
	

 public GUISkin StartSkin;
   public Texture BackGround;
   
   public GUISkin StartSkin2;
     public GUISkin StartSkin3;
     public GUISkin StartSkin4;
   public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button2Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button3Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button4Pos = new Vector2(0.5f,0.5f);
  public Vector2 Button5Pos = new Vector2(0.5f,0.5f);
   public Vector2 ButtoncPos = new Vector2(0.5f,0.5f);
	public Vector2 ButtoncSize = new Vector2(0.5f,0.5f);
   public Vector2 Button1Size = new Vector2(100f,40f);
   public Vector2 Button2Size = new Vector2(100f,40f);
     public Vector2 Button3Size = new Vector2(100f,40f);
   public Vector2 Button4Size = new Vector2(100f,40f);
   public Vector2 ButtonnewSize = new Vector2(100f,40f);
           public Vector2 ButtonnewPos = new Vector2(0.5f,0.5f);
            public Vector2 ButtonmPos = new Vector2(0.5f,0.5f);
           public Vector2 ButtonmSize = new Vector2(0.5f,0.5f);

private float baseW = 480;
private float baseH = 800;
private Vector2 scale;

public static bool InFo1;
public static bool InFo2;
public bool des;
private bool Preload;



	public void Awake(){
	scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
	}
	
	
	public void Start () {
	
	InFo1=false;
	InFo2=false;
	
	}
public void OnGUI () {
GUIUtility.ScaleAroundPivot(scale,Vector2.zero);
GUI.skin=StartSkin;

		
			// Each rect is centred on its position: x minus half the width, y minus half the
			// height.
			if (InFo1==false)
		if (GUI.Button (new Rect(Button1Pos.x-Button1Size.x/2,Button1Pos.y-Button1Size.y/2,Button1Size.x,Button1Size.y),""))
			InFo1=true;
			// The skin switch runs on every call, so the second button always draws with
			// StartSkin2.
			GUI.skin=StartSkin2;
			
			if (InFo1==true)
			if (des==false)
			if (GUI.Button (new Rect(Button2Pos.x-Button1Size.x/2,Button2Pos.y-Button1Size.y/2,Button1Size.x,Button1Size.y),""))
			{
			des=true;
	GameStart.GameCanGo=true;
			}
		}
		
}
