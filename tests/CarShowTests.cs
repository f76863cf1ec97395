/*
 * Drives CarShowHandler through Program.Build and Program.Frame and checks the reported lines: A,
 * D, > and < should browse with wrap-around, and only the shown vehicle's wheels should turn.
 */
using RALNEVAN.LowPolyCarPack;
using UnityEngine;
using Xunit;

public class CarShowTests {
    [Fact]
    public void ShowsOneVehicleAndBrowsesWithWrapAround() {
        Time.deltaTime = 0.02f;
        CarShowHandler handler = Program.Build(new[] { "Jeep,Pickup", "Sedan", "Van" });
        string shown = "";
        foreach(string line in new[] { "x", "a", "d", ">", "d", "<" }) {
            shown += Program.Frame(handler, line) + ",";
        }
        Assert.Equal("Jeep -40,Van -40,Jeep -80,Pickup -40,Sedan -40,Pickup -80,", shown);
    }

    [Fact]
    public void SpinsOnlyTheShownVehiclesWheels() {
        Time.deltaTime = 0.5f;
        CarShowHandler handler = Program.Build(new[] { "Jeep", "Sedan", "Van" });
        // One 0.5 second frame is expected to reach -1000, the same -2000 per second that gives
        // -40 at 0.02.
        Assert.Equal("Jeep -1000", Program.Frame(handler, "x"));
        Assert.Equal(0f, CarShowHandler.GetTransformInChildsByName(handler.Vehicle_Van_Container, "Wheel_front_R").eulerAngles.x);
        Assert.Null(CarShowHandler.GetTransformInChildsByName(handler.transform, "Wheel_middle"));
    }
}
