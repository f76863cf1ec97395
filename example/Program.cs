// Does the Unity engine's part: builds the car show, runs its frames, prints what is shown.
using System;
using System.Reflection;
using RALNEVAN.LowPolyCarPack;
using UnityEngine;

public static class Program {
    public static void Main(string[] args) {
        // Build reads containers[0] to [2], so fewer than three arguments throws
        // IndexOutOfRangeException; they fill the 4x4, car and van containers in that order.
        CarShowHandler handler = Build(args);
        Time.deltaTime = 0.02f;
        string line;
        // Each input line is one frame of 0.02 seconds, and the loop ends when ReadLine returns
        // null at end of input.
        while((line = Console.ReadLine()) != null) {
            Console.WriteLine(Frame(handler, line));
        }
    }

    public static CarShowHandler Build(string[] containers) {
        GameObject carShow = new GameObject("CarShow");
        CarShowHandler handler = carShow.AddComponent<CarShowHandler>();
        handler.Vehicle_4x4_Container = Container(carShow, containers[0]);
        handler.Vehicle_Car_Container = Container(carShow, containers[1]);
        handler.Vehicle_Van_Container = Container(carShow, containers[2]);
        // The reflection in Call finds only a non-public instance Start, so a public one would be
        // skipped without error.
        Call(handler, "Start");
        return handler;
    }

    public static string Frame(CarShowHandler handler, string line) {
        // A key counts as pressed for this frame only, because any other line, including "<" and
        // ">", clears it.
        Input.keyDown = line == "a" ? KeyCode.A : line == "d" ? KeyCode.D : null;
        if(line == "<") handler.GoToLeft();
        if(line == ">") handler.GoToRight();
        UpdateAll(handler.gameObject);
        // The first active vehicle in container order is reported with the x angle of children[0],
        // which is always Wheel_back_L; with none active, null is printed as an empty line.
        foreach(Transform container in handler.transform) {
            foreach(Transform vehicle in container) {
                if(vehicle.gameObject.activeSelf) return vehicle.name + " " + vehicle.children[0].eulerAngles.x;
            }
        }
        return null;
    }

    private static Transform Container(GameObject carShow, string vehicles) {
        Transform container = new GameObject("Container", carShow.transform).transform;
        foreach(string name in vehicles.Split(',')) {
            Transform vehicle = new GameObject(name, container).transform;
            // Split() with no arguments splits on whitespace, giving four wheels.
            foreach(string wheel in "back_L back_R front_L front_R".Split()) {
                new GameObject("Wheel_" + wheel, vehicle);
            }
        }
        return container;
    }

    private static void UpdateAll(GameObject gameObject) {
        // An inactive object skips its own components and its whole subtree.
        if(!gameObject.activeSelf) return;
        foreach(Component component in gameObject.components) {
            Call(component, "Update");
        }
        foreach(Transform child in gameObject.transform) {
            UpdateAll(child.gameObject);
        }
    }

    private static void Call(object target, string message) {
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(target, null);
    }
}
