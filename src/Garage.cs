/*
 * Writes the heading and the three car spec labels in the saved language once Start runs. Labels
 * are looked up by object name, so UpLabel, Volga, Uaz and Priora must all exist in the scene or
 * Start fails before setting any text.
 */
using UnityEngine;

public class Garage : MonoBehaviour {
	
	string lang;
	
	void Start () {
		// With no saved choice this screen falls back to English, as the map and title do.
		lang = PlayerPrefs.GetString("Lang", "EN");
		UILabel upLabel = (UILabel)GameObject.Find("UpLabel").GetComponent(typeof(UILabel));
		UILabel volgaLabel = (UILabel)GameObject.Find("Volga").GetComponent(typeof(UILabel));
		UILabel uazLabel = (UILabel)GameObject.Find("Uaz").GetComponent(typeof(UILabel));
		UILabel prioraLabel = (UILabel)GameObject.Find("Priora").GetComponent(typeof(UILabel));
		// Only EN and RU are matched, so any other stored code leaves the labels as the scene set
		// them.
		if (lang == "EN"){						
			upLabel.text = "Select car";
			volgaLabel.text = "POWER:145bhp/5200rpm\nTORQUE:220NM/4000rpm\nWEIGHT:1450kg\nDRIVE:RWD";
			uazLabel.text = "POWER:130bhp/5200rpm\nTORQUE:220NM/2800rpm\nWEIGHT:1750kg\nDRIVE:AWD";
			prioraLabel.text = "POWER:98bhp/5600rpm\nTORQUE:150NM/4000rpm\nWEIGHT:1100kg\nDRIVE:FWD\nON-BOARD COMP";
		}
		if (lang == "RU"){
			upLabel.text = "Выберите машину";
			volgaLabel.text = "МОЩЬ:145лс/5200об\nМОМЕНТ:220Нм/4000об\nВЕС:1450кг\nПРИВОД:ЗАДНИЙ";
			uazLabel.text = "МОЩЬ:130лс/5200об\nМОМЕНТ:220Нм/2800об\nВЕС:1750кг\nПРИВОД:ПОЛНЫЙ";
			prioraLabel.text = "МОЩЬ:98лс/5600об\nМОМЕНТ:150Нм/4000об\nВЕС:1100кг\nПРИВОД:ПЕРЕДНИЙ\nБОРТОВОЙ КОМПЬЮТЕР";
			
		}
	}	
}
