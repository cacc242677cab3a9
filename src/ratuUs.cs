/*
 * While pressed, dims the sprite to half brightness and opens a fixed URL in the browser; release
 * restores full colour.
 */
using UnityEngine;


[System.Serializable]
public class ratuUs : MonoBehaviour {
	public void OnMouseDown(){
     GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
	 Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
}

public void OnMouseUp(){
	GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
	}
}
