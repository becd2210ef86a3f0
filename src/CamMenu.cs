/*
 * Holds menu button textures, a skin, and button positions and sizes laid out against an 800x480
 * reference; Start and Update are empty, so this component draws nothing itself.
 */
using UnityEngine;

[System.Serializable]
public class CamMenu : MonoBehaviour
{
   public Texture2D MenuGui;
   public Texture2D RetryGui;
   public Texture2D NextGui;
   public Texture2D ResumeGui;
   public Vector2 Button1Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button2Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button3Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button4Pos = new Vector2(0.5f,0.5f);
   public Vector2 Button1Size = new Vector2(0.5f,0.5f);
   public Vector2 Button2Size = new Vector2(0.5f,0.5f);
public GUISkin StartSkin;
private float baseW = 800;
private float baseH = 480;
private Vector2 scale;
	// Use this for initialization
	public void Start()
	{
	
	}
	
	// Update is called once per frame
	public void Update()
	{
	
	}
}
