using UnityEngine;

public class Highway : MonoBehaviour {
	
	public GameObject car;
	
	/// <summary>
	/// The driving buttons, set in the inspector; each is handed the car on start.
	/// </summary>
	public GameObject[] buttons;
	
	void Start () {
		// The car picked on the car selection screen, saved by SelectCarButton.
		car = GameObject.Find(PlayerPrefs.GetString("PlayerCar", "Volga"));
		foreach (GameObject button in buttons) {
			button.SendMessage("SetPcar");
		}
	}
}
