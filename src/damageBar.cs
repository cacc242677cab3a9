/*
 * Holds a value that starts at 30 and counts down one point each time control raises enemy, shown
 * as a bar that changes width by 0.1 per point. Reaching 0 sets control.dead. The repair flag
 * restores one point up to 30 and plays otherClip.
 */
using UnityEngine;

[System.Serializable]
public class damageBar : MonoBehaviour {
	private float damage = 30;
	public static bool repair;
	public static bool enemy;
	public AudioClip otherClip;
	
public void Start () {
	repair = false;
	damage = 30;
}

public void FixedUpdate () {
if( enemy == true ){ damage --;
	Vector3 scale = transform.localScale; scale.x -= 0.1f; transform.localScale = scale;
	// The shift pairs with the 0.1 change in scale, and a repair reverses both exactly.
	transform.Translate(-0.0575f,0,0);
	
		enemy = false; }
if(damage <= 0) control.dead = true;

// At 30 a repair has no effect, but the flag still clears.
if( repair == true ){ if(damage < 30){ damage ++;
		GetComponent<AudioSource>().clip = otherClip;
		GetComponent<AudioSource>().Play();
Vector3 scale = transform.localScale; scale.x += 0.1f; transform.localScale = scale;
		transform.Translate(0.0575f,0,0);
	}
			repair = false;
	}
}
}
