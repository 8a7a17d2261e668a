/*
 * Shows one button, laid out for 800x480 and scaled to the screen, until InFo1 becomes true: Start
 * copies des into InFo1, so setting des skips the button, and a click sets InFo1.
 */
using UnityEngine;

[System.Serializable]
public class DesInFo  : MonoBehaviour
{
	public bool des;
	public GUISkin StartSkin;
	public Vector2 Button1Pos=new Vector2(0.5f,0.5f);
	public Vector2 Button1Size= new Vector2(100,40);
	private  float baseW=800;
	private  float baseH=480;
	private  Vector2 scale ;

	public static bool InFo1=false;

	public static bool InFo2=false;
	
	private bool Preload;
	
	public virtual void Awake(){
	
	scale = new Vector2 ( float.Parse ( Screen.width.ToString() ) / baseW, float.Parse ( Screen.height.ToString() ) / baseH );
     
	}
		public virtual void Start(){
			InFo2=false;
			InFo1=des;
			
		}

		public virtual void OnGUI(){
			GUIUtility.ScaleAroundPivot ( scale, Vector2.zero );
			GUI.skin= StartSkin;
			if(InFo1==false){
				
				// Button1Pos is the button's centre, hence the half-size offsets.
				if(GUI.Button(new Rect(Button1Pos.x-Button1Size.x/2,Button1Pos.y-Button1Size.y/2,Button1Size.x,Button1Size.y), string.Empty))
				{InFo1=true;
				}
				
			}
		}
			

	
	public virtual void Main(){}
}
