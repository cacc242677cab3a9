/*
 * Eases the camera toward the target's x position while keeping its own y and z. It spawns prefab
 * once after control.dead becomes true.
 */
using UnityEngine;


[System.Serializable]
public class cameraFollow : MonoBehaviour {
	public float cameraSpring = 3.0f; 
	public Transform target; 
	public GameObject prefab;
	public bool contPanel;

public void Start(){
	contPanel = false;
}

public void Update () {
	if (target) { 
		Vector3 cameraPosition = target.position; 
		cameraPosition.z = transform.position.z;
		cameraPosition.y = transform.position.y;
		// Lerp by deltaTime*cameraSpring covers a fraction of the gap each frame, so the camera
		// slows as it nears the target.
		transform.position = Vector3.Lerp(transform.position, cameraPosition, Time.deltaTime*cameraSpring);
	}


}

public void FixedUpdate () {
	if( control.dead && contPanel==false ){
	Instantiate(prefab,transform.position,Quaternion.identity);
	// contPanel stops a new instance being made on every physics step while dead stays true.
	contPanel = true;
	}
}
}
