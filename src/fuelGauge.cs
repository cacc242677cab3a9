/*
 * Drains fuel from 30 by one point every frameRate seconds while the player is alive, narrowing
 * the bar through fuelBar, and sets control.dead when fuel hits zero. A kanister flag from control
 * refills one point, up to 30, and plays otherClip.
 */
using UnityEngine;


[System.Serializable]
public class fuelGauge : MonoBehaviour {
	private float next = 0;
	public float frameRate= 0.5f;
	private float next2 = 0;
	public float frameRate2 = 25;
	private float fuel = 30;
	public static bool kanister;
	public AudioClip otherClip;
public void Start () {
	kanister = false;
	fuel = 30;
	next =  Time.time+frameRate;
	next2 =  Time.time+frameRate2;
	}

public void FixedUpdate () {
	
	// While frameRate is above 1, it shortens by 0.1 every frameRate2 seconds, so the drain speeds
	// up; at the default 0.5 it never changes.
	if( frameRate > 1 && next2 < Time.time ){frameRate-=0.1f;
	next2 =   frameRate2 + Time.time;
	}
	
	// The drain stops after death, but the fuel check below still runs on every step.
	if( next < Time.time && !control.dead){ next = Time.time+frameRate;fuel--;fuelBar(); }
	if(fuel <= 0) control.dead = true;
	
	
	
	// A refill at 30 is ignored, but kanister still clears, so the pickup is lost.
	if( kanister == true ){ if(fuel < 30 ){ fuel ++;
	GetComponent<AudioSource>().clip = otherClip;
		GetComponent<AudioSource>().Play();
	Vector3 scale = transform.localScale; scale.x += 0.1f; transform.localScale = scale;
	transform.Translate(0.0575f,0,0);
	}
	kanister = false;
	}
}


/// <summary>
/// Mirror of the refill step: narrows the bar by 0.1 and shifts it left 0.0575.
/// </summary>
public void fuelBar () {
Vector3 scale = transform.localScale; scale.x -= 0.1f; transform.localScale = scale;
	transform.Translate(-0.0575f,0,0);
	}
}
