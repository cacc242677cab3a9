/*
 * Moves the object down at speed units per second in local space, stepped on physics updates.
 */
using UnityEngine;


[System.Serializable]
public class objMove : MonoBehaviour {
public float speed = 1; 

public void Start () {	 
}

public void FixedUpdate () {
transform.Translate(0,-Time.deltaTime*speed,0);
}
}
