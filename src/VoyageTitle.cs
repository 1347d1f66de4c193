/*
 * At start, picks this object's sprite by saved language: voyage_en for EN, voyage for RU,
 * unchanged for any other code.
 */
using UnityEngine;

public class VoyageTitle : MonoBehaviour {
	
	void Start () {
		string lang = PlayerPrefs.GetString("Lang", "EN");
		if (lang == "EN"){
			UISprite sprite = (UISprite)gameObject.GetComponent(typeof(UISprite));
			sprite.spriteName = "voyage_en";
		}
		if (lang == "RU"){
			UISprite sprite = (UISprite)gameObject.GetComponent(typeof(UISprite));
			sprite.spriteName = "voyage";
		}
	}
	
	void Update () {
		
	}
}
