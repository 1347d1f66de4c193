/*
 * Writes GearDelta into the highway car controller's gearDelta on each click, locating the
 * controller on the first click.
 */
using UnityEngine;

public class GearButton : MonoBehaviour {
	
	public int GearDelta;
	
	Transform pcar;
	AxisCarController ac;
	
	void OnClick() {
		if (!pcar) SetPcar();
		ac.gearDelta = GearDelta; 
	}
		
	public void SetPcar(){
		Highway highway = (Highway)GameObject.Find("highway").GetComponent(typeof(Highway));
		pcar = highway.car.transform;
		ac = (AxisCarController)pcar.gameObject.GetComponent(typeof(AxisCarController));
	}
}
