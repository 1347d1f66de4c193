/*
 * Sends FixedUpdate straight to one AxisCarController without the Play host. xUnit makes a new
 * instance per test, so each test starts with a fresh car in neutral at speed zero.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrivingTests {
	AxisCarController car = new GameObject("car").AddComponent<AxisCarController>();

	/// <summary>
	/// gearDelta is set before every step because FixedUpdate applies it once and then resets it to
	/// zero.
	/// </summary>
	void Steps(int count, int gearDelta = 0) {
		for (int i = 0; i < count; i++) {
			car.gearDelta = gearDelta;
			car.gameObject.SendMessage("FixedUpdate");
		}
	}

	[Fact]
	public void OneGearClickShiftsOnceAndTheGearStaysInRange() {
		Steps(1, 1);
		Steps(1);
		Assert.Equal(1, car.gear);
		Steps(9, 1);
		Assert.Equal(car.topGear, car.gear);
		Steps(9, -1);
		Assert.Equal(-1, car.gear);
	}

	[Fact]
	public void TheBrakeStopsTheCarWithoutReversingIt() {
		car.speed = 5f;
		car.brake_pedal = true;
		// Braking removes at most 8 × 0.02 = 0.16 per step, so speed 5 reaches exactly 0 after 32
		// steps and then stays there.
		Steps(100);
		Assert.Equal(0f, car.speed);
	}

	[Fact]
	public void NeutralDoesNotDrive() {
		car.throttle_pedal = true;
		Steps(10);
		Assert.Equal(0f, car.speed);
	}
}
