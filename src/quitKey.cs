/*
 * Quits the application when this object's collider is clicked.
 */
using UnityEngine;


[System.Serializable]
public class quitKey : MonoBehaviour {
	public void OnMouseDown () {
	Application.Quit();
}
}
