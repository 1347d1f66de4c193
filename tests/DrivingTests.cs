using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrivingTests {
	AxisCarController car = new GameObject("car").AddComponent<AxisCarController>();

	void Steps(int count) {
		for (int i = 0; i < count; i++) car.gameObject.SendMessage("FixedUpdate");
	}

	[Fact]
	public void OneGearClickShiftsOnceAndTheGearStaysInRange() {
		car.gearDelta = 1;
		Steps(2);
		Assert.Equal(1, car.gear);
		for (int i = 0; i < 9; i++) { car.gearDelta = 1; Steps(1); }
		Assert.Equal(car.topGear, car.gear);
		for (int i = 0; i < 9; i++) { car.gearDelta = -1; Steps(1); }
		Assert.Equal(-1, car.gear);
	}

	[Fact]
	public void TheBrakeStopsTheCarWithoutReversingIt() {
		car.speed = 5f;
		car.brake_pedal = true;
		Steps(100);
		Assert.Equal(0f, car.speed);
	}

	[Fact]
	public void NeutralDoesNotDriveAndReverseDrivesBack() {
		car.throttle_pedal = true;
		Steps(10);
		Assert.Equal(0f, car.speed);
		car.gearDelta = -1;
		Steps(10);
		Assert.True(car.speed < 0 && car.transform.position.z < 0);
	}
}
