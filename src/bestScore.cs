/*
 * Shows the best score saved under PlayerPrefs key "x" in a GUIText, with the font scaled to the
 * screen width.
 */
using UnityEngine;


[System.Serializable]
public class bestScore : MonoBehaviour {
	private float best = 0; 
	public float xMax;
	
	public void Start () {
		
		xMax = Screen.width; 
	// Scale factor against a 320-pixel-wide screen: at 640 pixels wide the font size doubles.
	xMax = xMax / 320f; 
		if( PlayerPrefs.HasKey("x") ) best = PlayerPrefs.GetFloat("x");
	
	GetComponent<GUIText>().fontSize = (int)(GetComponent<GUIText>().fontSize * xMax);
		}

public void OnGUI(){
GetComponent<GUIText>().text= "best score : "+ best ;}
}
