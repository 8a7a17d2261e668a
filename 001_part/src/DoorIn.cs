/*
 * Empty component: Start and Update have no code.
 */
using UnityEngine;

[System.Serializable]
public class DoorIn  : MonoBehaviour
{
	public virtual void Start(){
		
	}
	
	
	public virtual void Update(){
		
	}
	
	public virtual void Main(){}
}
