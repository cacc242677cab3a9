using UnityEngine;


[System.Serializable]
public class generator : MonoBehaviour {
	private float next = 0;
	public float frameRate= 1;
	private float next2 = 0;
	public float frameRate2 = 30;

	public int xMin; 
	public int xMax  = 1;
	public int x;
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public GameObject prefab4;
	public GameObject prefab5;
	public GameObject prefab6;
	public GameObject prefab7;
	public GameObject prefab8;
	public GameObject prefab9;
	public GameObject prefab10;
	public GameObject prefab11;
public void Start () {
	next =  Time.time+frameRate;
	next2 =  Time.time+frameRate2;
	}

public void FixedUpdate () {

	
	// Every frameRate2 seconds the upper bound drops by one, but never below 12, narrowing the
	// pick range.
	if( next2 < Time.time && xMax > 12){ next2 = Time.time+frameRate2;xMax--; }
	if( next < Time.time){ next = Time.time+frameRate;los(); }
}


public void los () {
// The int Random.Range excludes xMax, so x runs from xMin to xMax-1. Values with no branch spawn
// nothing. With xMin 1 and xMax 20, x is 1 to 19, and 8 of 19 ticks stay empty. Lowering xMax
// therefore raises the spawn rate.
x = Random.Range(xMin, xMax);
if(x==1)Instantiate(prefab1,transform.position,Quaternion.identity);
if(x==2)Instantiate(prefab2,transform.position,Quaternion.identity);
if(x==3)Instantiate(prefab3,transform.position,Quaternion.identity);
if(x==4)Instantiate(prefab4,transform.position,Quaternion.identity);
if(x==5)Instantiate(prefab5,transform.position,Quaternion.identity);
if(x==6)Instantiate(prefab6,transform.position,Quaternion.identity);
if(x==7)Instantiate(prefab7,transform.position,Quaternion.identity);
if(x==8)Instantiate(prefab8,transform.position,Quaternion.identity);
if(x==9)Instantiate(prefab9,transform.position,Quaternion.identity);
if(x==10)Instantiate(prefab10,transform.position,Quaternion.identity);
if(x==11)Instantiate(prefab11,transform.position,Quaternion.identity);

}
}
