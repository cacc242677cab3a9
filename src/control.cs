/*
 * Moves the player with the arrow keys or with touches on four GUITexture buttons, clamping x and
 * y to the min and max fields. Pushing past an x limit, or overlapping tagged triggers, sets
 * static flags on damageBar or fuelGauge, and those scripts consume the flags in FixedUpdate. One
 * shared next timer limits these effects to one per frameRate seconds. The static dead flag is
 * reset in Start and is set by damageBar or fuelGauge; once it is true, Update spawns prefab1 and
 * destroys this object.
 */
using UnityEngine;


[System.Serializable]
public class control : MonoBehaviour {
/// <summary>
/// Earliest Time.time for the next hit or pickup; wall hits and trigger contacts share it, so a
/// pickup can delay a hit.
/// </summary>
private float next = 0;
public float yMin; 
public float yMax;
public float xMin; 
public float xMax; 
public float speed = 1;
public GameObject prefab;
public GameObject prefab1;
/// <summary>
/// Cooldown in seconds between throttled effects: at 0.25 there are at most four per second.
/// </summary>
public float frameRate = 0.25f;
/// <summary>
/// Static, so damageBar, fuelGauge, score and cameraFollow read or set it without holding a
/// reference.
/// </summary>
public static bool dead;
/// <summary>
/// Touch buttons; each one is hit-tested against every active touch in Update.
/// </summary>
public GUITexture leftTexture;
public GUITexture rightTexture;
public GUITexture upTexture;
public GUITexture downTexture;
private int i;

public void Start () {
// Begins with a cooldown, so no effect fires during the first frameRate seconds.
next =  Time.time+frameRate;

	dead = false; }

public void Update () {
	 
	// Destroy takes effect at the end of the frame, so the movement code below still runs once
	// more.
	if( dead == true ){
		Instantiate(prefab1,transform.position,Quaternion.identity);
Destroy( gameObject );
		}
	
	

	if (Input.GetKey("up")){
	transform.Translate(0,Time.deltaTime*speed,0);
		// Clamping after the move keeps y at or below yMax even when one frame's step would
		// overshoot.
		if( transform.position.y > yMax ){ Vector3 position = transform.position; position.y = yMax; transform.position = position;}
	}

	if (Input.GetKey("down")){
	transform.Translate(0,-Time.deltaTime*speed,0);
		if( transform.position.y < yMin ){ Vector3 position = transform.position; position.y = yMin; transform.position = position;}
	}

	if (Input.GetKey("left")){
	transform.Translate(-Time.deltaTime*speed,0,0);
		// Past xMin, x is pulled back and prefab spawns on every frame the key is held, but
		// damageBar.enemy is raised at most once per frameRate. For example, at frameRate 0.25,
		// holding left against the wall for one second gives four damage ticks.
		if( transform.position.x < xMin  ){ if(next < Time.time){next = Time.time+frameRate;damageBar.enemy=true; } Vector3 position = transform.position; position.x = xMin; transform.position = position;
		Instantiate(prefab,transform.position,Quaternion.identity);}
	}
	
	if (Input.GetKey("right")){
	transform.Translate(Time.deltaTime*speed,0,0);
		if( transform.position.x > xMax  ){ if(next < Time.time){next = Time.time+frameRate;damageBar.enemy=true; } Vector3 position = transform.position; position.x = xMax; transform.position = position;
		Instantiate(prefab,transform.position,Quaternion.identity);}
		}
	
	
		// Each touch on a button applies its own translate, so two fingers on the same button move
		// the player twice as far in one frame.
		for (i = 0; i < Input.touchCount; ++i) {
		if( leftTexture.HitTest( Input.GetTouch(i).position ) ){ 
		transform.Translate(-Time.deltaTime*speed,0,0);
		if( transform.position.x < xMin  ){ if(next < Time.time){next = Time.time+frameRate;damageBar.enemy=true; } Vector3 position = transform.position; position.x = xMin; transform.position = position;
		Instantiate(prefab,transform.position,Quaternion.identity);}
	
		}
		
		if( rightTexture.HitTest( Input.GetTouch(i).position ) ){ 
		transform.Translate(Time.deltaTime*speed,0,0);
		if( transform.position.x > xMax  ){ if(next < Time.time){next = Time.time+frameRate;damageBar.enemy=true; } Vector3 position = transform.position; position.x = xMax; transform.position = position;
		Instantiate(prefab,transform.position,Quaternion.identity);}
		}
	
		
		if( upTexture.HitTest( Input.GetTouch(i).position ) ){ 
		transform.Translate(0,Time.deltaTime*speed,0);	
		if( transform.position.y > yMax ){ Vector3 position = transform.position; position.y = yMax; transform.position = position;}
		}
		
		if( downTexture.HitTest( Input.GetTouch(i).position ) ){ 
		transform.Translate(0,-Time.deltaTime*speed,0);
			if( transform.position.y < yMin ){ Vector3 position = transform.position; position.y = yMin; transform.position = position;}
			}
		}

	}
	
/// <summary>
/// Stay fires every physics step while overlapping. The next cooldown limits pickups and hits to
/// one per frameRate. damageBar and fuelGauge apply the effect through their static flags.
/// </summary>
public void OnTriggerStay2D(Collider2D hit) {
// The call runs once for each overlapping collider, and whichever collider is handled first in a
// step takes the cooldown while the others wait.
if( hit.gameObject.tag =="Kanister" &&  next < Time.time ){ fuelGauge.kanister=true; next = Time.time+frameRate; }
// The Enemy, Kamienie and Roboty tags all have the same effect: one damage tick and one prefab
// spawn.
if( hit.gameObject.tag =="Enemy" &&  next < Time.time ){ damageBar.enemy=true;
Instantiate(prefab,transform.position,Quaternion.identity);
next = Time.time+frameRate; }
if( hit.gameObject.tag =="Kamienie" &&  next < Time.time ){ damageBar.enemy=true;
Instantiate(prefab,transform.position,Quaternion.identity);
next = Time.time+frameRate; }
if( hit.gameObject.tag =="Roboty" &&  next < Time.time ){ damageBar.enemy=true;
Instantiate(prefab,transform.position,Quaternion.identity);
next = Time.time+frameRate; }
// Only raises the flag; damageBar decides whether to heal and plays the sound.
if( hit.gameObject.tag =="Repair" &&  next < Time.time ){ damageBar.repair=true; next = Time.time+frameRate; }
}
}
