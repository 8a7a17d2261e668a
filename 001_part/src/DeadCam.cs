/*
 * Shakes the camera once per shot signalled through the static ShotShock flag: Update sees it and
 * calls Shake, which records the current pose, starts the intensity at 0.1 and clears the flag.
 * While intensity stays positive, each frame moves the camera up to intensity away from the
 * recorded position and offsets each rotation component by up to a fifth of it.
 */
using UnityEngine;

[System.Serializable]
public class DeadCam  : MonoBehaviour
{
	
	public bool OverOk;
	
	public Vector3 originPosition;  
	public Quaternion originRotation;	
	
	public float shake_decay; 
	public float shake_intensity;

	public static bool ShotShock=false;
	
	public virtual void Start(){
		
		OverOk=false;	ShotShock=false;
	}	
	public virtual void Update(){

		if(ShotShock){Shake();}

		if(shake_intensity > 0){
			transform.position  = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
  			transform.rotation = new Quaternion(
			originRotation.x + UnityEngine.Random.Range(-shake_intensity,shake_intensity)*0.2f,
			originRotation.y + UnityEngine.Random.Range(-shake_intensity,shake_intensity)*0.2f,
			originRotation.z + UnityEngine.Random.Range(-shake_intensity,shake_intensity)*0.2f,
			originRotation.w + UnityEngine.Random.Range(-shake_intensity,shake_intensity)*0.2f);
			// Starting at 0.1 and losing 0.002 per frame, the shake lasts 50 frames; then the camera is put back.
			shake_intensity -= shake_decay;
			if(shake_intensity <= 0){transform.position = originPosition;	transform.rotation = originRotation;}
		}
	}
		
	public virtual void Shake(){
  		originPosition = transform.position;	originRotation = transform.rotation;
  		shake_intensity = 0.1f;	shake_decay = 0.002f;	OverOk=true;	ShotShock=false;
	}
	
	
	public virtual void Main(){}
}
