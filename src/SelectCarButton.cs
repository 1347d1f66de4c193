/*
 * Saves setupCar as the PlayerCar preference, then opens the map scene.
 */
using UnityEngine;

public class SelectCarButton : MonoBehaviour {
	
	public string setupCar;
	
	void OnClick(){
		PlayerPrefs.SetString("PlayerCar", setupCar);
		Application.LoadLevel("map");
	}
}
