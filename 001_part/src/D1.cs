using UnityEngine;

[System.Serializable]
public class D1  : MonoBehaviour {
	public	float	maxDamage = 0.6F;
	public	float	maxCollPower = 50;
	public	float	destroyRange = 0.7F;
	public	float	dirManipulator = 0.95F;
	public MeshFilter[] meshes;
	
	private  float	sqrDestRange;
		
	public virtual void Start () {

		// Need to square these things since we use SqrMagnitude later
		this.sqrDestRange = this.destroyRange * this.destroyRange;
	}
	
	public virtual void OnCollisionEnter ( Collision coll  ) {

		if(coll.contacts.Length > 0) {
			for(int i=0;i<coll.contacts.Length;i++) {
				Vector3 contact = coll.contacts[ i ].point;
				Vector3 relVel = coll.relativeVelocity;
				Vector3 diff = this.transform.position - contact;
				// Impact speed times the cosine between the contact normal and the direction to
				// this object's centre; a negative value clamps to zero force.
				float scalar = relVel.magnitude * Vector3.Dot( coll.contacts[ i ].normal, diff.normalized );
				
			
				// With maxCollPower 50, a 25 m/s head-on hit gives force 0.5; anything at or above
				// 50 gives full force.
				OnMeshForce( contact, Mathf.Clamp01( scalar / this.maxCollPower ) );
			}
		}
	}
	
	public virtual void OnMeshForce ( Vector4 originPosAndForce  ) {

		Vector3 originPos = new Vector3( originPosAndForce.x, originPosAndForce.y, originPosAndForce.z );
		this.OnMeshForce( originPos, originPosAndForce.w );
	}

	public virtual void OnMeshForce ( Vector3 originPos, float force  ) {

		// Force > 1.0 amplifies damage and destroy range. So i clamp it to 0 to 1.
		force = Mathf.Clamp01(force);
		
		for ( int i = 0; i < this.meshes.Length; i++) {
			Vector3[] vertices = this.meshes[ i ].mesh.vertices;
			for (int j = 0; j < vertices.Length; j ++) {
				
				// Scales by this object's localScale, not by each mesh's own transform.
				Vector3 vertice = Vector3.Scale( vertices[ j ], this.transform.localScale );
				
				// multiply the vertices on its vertices with its transform to translate world space from local space
				// then sum the vertice to meshes[i].transform to translate to World Position
				Vector3 worldVertice = this.meshes[ i ].transform.position + this.meshes[ i ].transform.rotation * vertice;
				
				// Vector between origin position and vertice.
				Vector3	diff = worldVertice - originPos;				
				
			 	Vector3	diffV = this.transform.position - worldVertice;
			 	diffV.y = 0;
				
				// The bigger force is the more power the hole has.
				if( diff.sqrMagnitude < this.sqrDestRange ) {
				
					// A vertex at half destroyRange has a squared ratio of 0.25, so full force
					// gives damage 0.75 * 0.6 = 0.45.
					float distRatio = Mathf.Clamp01( diff.sqrMagnitude / this.sqrDestRange ); 
					float damage = force * ( 1 - distRatio ) * this.maxDamage;
					// With dirManipulator near 1, the push follows the flat direction towards the
					// centre more than the direction away from the hit.
					Vector3 dirManipulated = Vector3.Slerp( diff, diffV, this.dirManipulator ).normalized * damage;
					
					// The world-space offset is rotated back into local space before it is added
					// to the vertex.
					vertices[ j ] += Quaternion.Inverse( this.transform.rotation ) * dirManipulated;
				}
			}
			
			// The vertex array is a copy, so it must be assigned back; bounds are recalculated so
			// culling matches the dent.
			this.meshes[ i ].mesh.vertices = vertices;
			this.meshes[ i ].mesh.RecalculateBounds();
		}
	}
	
	public virtual void Main(){}
}
