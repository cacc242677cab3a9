/*
 * Dims the sprite and loads the scene index in choosePlay.poziom, which is 0 if no level was ever
 * chosen.
 */
using UnityEngine;


[System.Serializable]
public class switchKeys : MonoBehaviour {
	public void OnMouseDown(){
GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
	
	Application.LoadLevel(choosePlay.poziom);
	
	
	
	}
}
