/*
 * Holds the highway car's throttle pedal down while this control is pressed, finding the car's
 * controller lazily on first press.
 */
using UnityEngine;

public class AccelButton : MonoBehaviour {
	
	Transform pcar;
	AxisCarController ac;
	
	void OnPress(bool isPressed) {
		if (!pcar) SetPcar();
		ac.throttle_pedal = isPressed; 
	}
		
	public void SetPcar(){
		Highway highway = (Highway)GameObject.Find("highway").GetComponent(typeof(Highway));
		pcar = highway.car.transform;
		ac = (AxisCarController)pcar.gameObject.GetComponent(typeof(AxisCarController));
	}
}
