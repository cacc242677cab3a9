/*
 * Dims the sprite on click and loads scene index 4.
 */
using UnityEngine;


[System.Serializable]
public class switchKeys2 : MonoBehaviour {
	public void OnMouseDown(){
GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
	
	Application.LoadLevel(4);
	
	
	
	}
}
