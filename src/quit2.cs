/*
 * Quits the application as soon as this object starts, for example when its scene loads.
 */
using UnityEngine;


[System.Serializable]
public class quit2 : MonoBehaviour {
	public void Start () {
	
		Application.Quit();
	}
}
