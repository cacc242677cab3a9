/*
 * Counts launches in PlayerPrefs key "Count". Every third start spawns prefabFull and resets the
 * counter; the other starts spawn prefabBanner.
 */
using UnityEngine;


[System.Serializable]
public class count : MonoBehaviour {
	private int starts = 0 ;
		public GameObject prefabFull ;
		public GameObject prefabBanner ;


public void Start(){

	// GetInt returns 0 when the key is missing, so the first run counts as 1.
	starts = PlayerPrefs.GetInt("Count");
	starts++;
	PlayerPrefs.SetInt("Count",starts);
	
	
	if( starts > 2 ){
	Instantiate(prefabFull,transform.position,Quaternion.identity); 
	PlayerPrefs.SetInt("Count",0); 
		}else Instantiate(prefabBanner,transform.position,Quaternion.identity); 
}
}
