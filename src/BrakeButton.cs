/*
 * Sets the highway car's brake pedal to the press state, resolving the car and its controller on
 * first press.
 */
using UnityEngine;

public class BrakeButton : MonoBehaviour {
	
	Transform pcar;
	AxisCarController ac;
	
	void OnPress(bool isPressed) {
		if (!pcar) SetPcar();
		ac.brake_pedal = isPressed; 
	}
		
	public void SetPcar(){
		Highway highway = (Highway)GameObject.Find("highway").GetComponent(typeof(Highway));
		pcar = highway.car.transform;
		ac = (AxisCarController)pcar.gameObject.GetComponent(typeof(AxisCarController));
	}
}
