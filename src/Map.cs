/*
 * Draws the map screen in the saved language: a marker at the current level, a tap prompt after
 * the first second, and a centred loading image once the player continues. Space in the Windows
 * editor, or a touch after the first second on Android, loads the scene named highway plus the
 * saved level; pressed stops later frames from loading again.
 */
using UnityEngine;

public class Map : MonoBehaviour {
	
	string lang;
	
	public Texture2D youare_en;
	public Texture2D youare_ru;
	public Texture2D tap_en;
	public Texture2D tap_ru;
	public Texture2D load_en;
	public Texture2D load_ru;
	
	Rect youare_rect;
	Rect tap_rect;
	
	bool pressed;
	
	
	void Start () {
		lang = PlayerPrefs.GetString("Lang", "EN");
		int level = PlayerPrefs.GetInt("Level", 1);
		// Level object positions are read as thousandths of the screen: Level2 at x=500 on a
		// 1280-pixel-wide screen puts the marker's left edge at 640-5=635.
		youare_rect = new Rect(Screen.width*GameObject.Find("Level"+level.ToString()).transform.position.x/1000-5f,
			Screen.height*GameObject.Find("Level"+level.ToString()).transform.position.y/1000-57f,
			234f,71f);
		tap_rect = new Rect(160f, Screen.height-100, 460f, 34f);
	}
	
	void OnGUI(){
		if (lang == "EN"){
			GUI.DrawTexture(youare_rect, youare_en);
		}
		if (lang == "RU"){
			GUI.DrawTexture(youare_rect, youare_ru);
		}
		
		if (Time.timeSinceLevelLoad > 1f){
			if (lang == "EN"){
				GUI.DrawTexture(tap_rect, tap_en);
			}
			if (lang == "RU"){
				GUI.DrawTexture(tap_rect, tap_ru);
			}
		}
		if (pressed){
			if (lang == "RU"){	
			GUI.DrawTexture(new Rect((Screen.width-load_ru.width)/2f,(Screen.height-load_ru.height)/2f,load_ru.width,load_ru.height), load_ru);
			}
			if (lang == "EN"){
				GUI.DrawTexture(new Rect((Screen.width-load_en.width)/2f,(Screen.height-load_en.height)/2f,load_en.width,load_en.height), load_en);
			}
		}
	}
	
	void Update () {
		if (pressed){
			return;
		}
		if (Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetKeyUp(KeyCode.Space)){
				pressed = true;
				string levelName = "highway" + PlayerPrefs.GetInt("Level", 1).ToString();
				Application.LoadLevel(levelName);		
			}
		}
		if (Application.platform == RuntimePlatform.Android){
			foreach (Touch touch in Input.touches)
			{
				if (touch.position.x > 0 && Time.timeSinceLevelLoad > 1f){
					pressed = true;
					string levelName = "highway" + PlayerPrefs.GetInt("Level", 1).ToString();
					Application.LoadLevel(levelName);
				}
			}
		}
	}
}
