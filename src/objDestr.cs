/*
 * Destroys any object whose 2D collider enters this object's trigger.
 */
using UnityEngine;


[System.Serializable]
public class objDestr : MonoBehaviour {


public void Start () {	 
}

 public void OnTriggerEnter2D (Collider2D hit) { 
Destroy(hit.gameObject);
}
}
