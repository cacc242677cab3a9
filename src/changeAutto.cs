/*
 * A click steps the target's y by skok, clamped to yMin..yMax, and places the target at x 16, z 0.
 */
using UnityEngine;


[System.Serializable]
public class changeAutto : MonoBehaviour {

public Transform target; 

public int yMin = -1; 
public int yMax = 1; 
public int skok = 1; 
private int y;
public void Start () {

}

public void OnMouseDown () {
y = (int)target.transform.position.y;

y += skok;
// The clamp checks only the step's direction: with skok -1 and yMin -1, y 0 becomes -1 and then
// stays there.
if(y < yMin && skok < 0)y = yMin;
if(y > yMax && skok > 0)y = yMax;

	target.transform.position = new Vector3(16,y,0);
	}
}
