/*
 * A click picks a level from the target's exact y, gated by the best score saved under "x". It
 * sets the static poziom and loads that scene.
 */
using UnityEngine;


[System.Serializable]
public class choosePlay : MonoBehaviour {

	public Transform target;
	public static int poziom;
	private float best = 0; 
	public void Start () {
	
		if( PlayerPrefs.HasKey("x") ) best = PlayerPrefs.GetFloat("x");
	}
public void OnMouseDown () {
if( target.transform.position.y == 0 ){poziom = 1; Application.LoadLevel(1);}
// Needs a saved best above 5000; with no key, best stays 0 and only y 0 loads a level.
if( target.transform.position.y == 10 && best > 5000 ){poziom = 2; Application.LoadLevel(2);}
if( target.transform.position.y == 20 && best > 10000 ){poziom = 3; Application.LoadLevel(3);}
}
}
