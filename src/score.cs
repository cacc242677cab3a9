/*
 * Raises c by one every frameRate seconds while alive, shows it in a width-scaled GUIText, and
 * spawns an achievement prefab at 1000, 2000, 5000, 10000 and 15000. After death, it saves c under
 * "x" as a float and under "y" as an int when c beats the values loaded in Start.
 */
using UnityEngine;


[System.Serializable]
public class score : MonoBehaviour {
	public float c;
	public float rekord;
	private float next = 0;
	public float frameRate= 1;
	private float best = 0; 
	private int bestInt = 0; 
	public float xMax;
	public GameObject prefabAchie1;
	public GameObject prefabAchie2;
	public GameObject prefabAchie3;
	public GameObject prefabAchie4;
	public GameObject prefabAchie5;
	
public void Start () {
	
		xMax = Screen.width; 
	xMax = xMax / 320f; 
	next =  Time.time+frameRate;
	c = 0f;
	// If "x" is missing, rekord stays 0, so any score above 0 is saved.
	if( PlayerPrefs.HasKey("x") ){ best = PlayerPrefs.GetFloat("x"); rekord = best; }
	if( PlayerPrefs.HasKey("y") ) bestInt = PlayerPrefs.GetInt("y");
GetComponent<GUIText>().fontSize = (int)(GetComponent<GUIText>().fontSize * xMax);
		
	}

public void FixedUpdate () {

	if(next < Time.time && !control.dead){ c++;
	// Exact equality works because c grows only in whole steps, far inside float precision.
	if(c == 1000)Instantiate(prefabAchie1,transform.position,Quaternion.identity);
	if(c == 2000)Instantiate(prefabAchie2,transform.position,Quaternion.identity);
	if(c == 5000)Instantiate(prefabAchie3,transform.position,Quaternion.identity);
	if(c == 10000)Instantiate(prefabAchie4,transform.position,Quaternion.identity);
	if(c == 15000)Instantiate(prefabAchie5,transform.position,Quaternion.identity);
	
		next = Time.time+frameRate;}
	
	// Compares against values read in Start, so while dead these writes repeat each physics step
	// with the same c. choosePlay and bestScore read "x".
	if( c > rekord && control.dead ) PlayerPrefs.SetFloat("x",c);
	if( c > bestInt && control.dead ) PlayerPrefs.SetInt("y",(int)c);
}

public void OnGUI(){
GetComponent<GUIText>().text= ""+c ;}
}
