/*
 * Moves this object left at speed units per second, independent of frame rate.
 */
using UnityEngine;


[System.Serializable]
public class ciuchcia : MonoBehaviour {
public float speed = 1; 

public void Update () {transform.Translate(Vector3.left * Time.deltaTime*speed);
	}
}
