using System;
using UnityEngine;

public class AxisCarController : MonoBehaviour {
	
	public bool throttle_pedal;
	public bool brake_pedal;
	public int gearDelta;
	public Light Spotlight;
	
	/// <summary>
	/// -1 is reverse, 0 neutral.
	/// </summary>
	public int gear;
	public int topGear = 5;
	public float speed;
	public float acceleration = 3f;
	public float braking = 8f;
	
	void FixedUpdate () {
		// A shift is applied once, so one click shifts one gear.
		gear = Math.Clamp(gear + gearDelta, -1, topGear);
		gearDelta = 0;
		if (throttle_pedal){
			speed += Math.Sign(gear) * acceleration * Time.fixedDeltaTime;
		}
		if (brake_pedal){
			speed -= Math.Sign(speed) * Math.Min(Math.Abs(speed), braking * Time.fixedDeltaTime);
		}
		Vector3 position = transform.position;
		position.z += speed * Time.fixedDeltaTime;
		transform.position = position;
	}
}
