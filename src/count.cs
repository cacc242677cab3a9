using UnityEngine;


[System.Serializable]
public class count : MonoBehaviour {
	private int b = 0 ;
		public GameObject prefabFull ;
		public GameObject prefabBanner ;


public void Start(){

	b = PlayerPrefs.GetInt("Count");
	b++;
	PlayerPrefs.SetInt("Count",b);
	
	
	// Every third start shows the full-screen prefab and resets the counter. Other starts show the
	// banner.
	if( b > 2 ){
	Instantiate(prefabFull,transform.position,Quaternion.identity); 
	PlayerPrefs.SetInt("Count",0); 
		}else Instantiate(prefabBanner,transform.position,Quaternion.identity); 
}
}
