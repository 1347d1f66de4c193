/*
 * Stores lang under the Lang preference, then opens the carselect scene.
 */
using UnityEngine;

public class LangButton : MonoBehaviour {
	
	public string lang;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick(){
		PlayerPrefs.SetString("Lang", lang);
		Application.LoadLevel("carselect");
	}
}
