/*
 * Collects every child of the three container transforms into one list, adds a spinning component
 * to each wheel it finds, and keeps only the vehicle at the current index active. Each frame, the
 * A or D keys, or the flags set by GoToLeft and GoToRight, move that index one step, wrapping at
 * both ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALNEVAN.LowPolyCarPack {
    public class CarShowHandler : MonoBehaviour {
        public Transform Vehicle_4x4_Container;
        public Transform Vehicle_Car_Container;
        public Transform Vehicle_Van_Container;

        /// <summary>
        /// Start fills this list in a fixed order: 4x4 children, then cars, then vans; the index
        /// below walks that order.
        /// </summary>
        private List<Transform> VehicleList = new List<Transform>();

        private int actualVehicleIndex = 0;
        /// <summary>
        /// The button methods set these flags, and the next HandleAll clears them, so one call
        /// moves exactly one step.
        /// </summary>
        private bool toLeft, toRight;

        void Start () {
            /* Vehicles */
            foreach(Transform t in Vehicle_4x4_Container) {
                VehicleList.Add(t);
            }

            foreach(Transform t in Vehicle_Car_Container) {
                VehicleList.Add(t);
            }

            foreach(Transform t in Vehicle_Van_Container) {
                VehicleList.Add(t);
            }

            for(int i = 0; i < VehicleList.Count; i++) {
                AddRotatorToWheelByName(VehicleList[i], "Wheel_back_L");
                AddRotatorToWheelByName(VehicleList[i], "Wheel_back_R");
                AddRotatorToWheelByName(VehicleList[i], "Wheel_front_L");
                AddRotatorToWheelByName(VehicleList[i], "Wheel_front_R");
            }

            // Runs once before any frame so only the first vehicle starts active.
            HandleAll(9999);
        }

        public void GoToLeft() {
            toLeft = true;
        }

        public void GoToRight() {
            toRight = true;
        }

        private void AddRotatorToWheelByName(Transform vehicleTransform, string name) {
            Transform wheel = GetTransformInChildsByName(vehicleTransform, name);

            // Spins the wheel about local X at -2000 degrees per second; missing wheel names are
            // skipped.
            if(wheel) {
                wheel.gameObject.AddComponent<Rotator>();
                wheel.gameObject.GetComponent<Rotator>().rotationVector = new Vector3(-2000, 0, 0);
            }
        }

        /// <summary>
        /// Depth-first search that checks the node itself before its children and returns the first
        /// match, or null.
        /// </summary>
        public static Transform GetTransformInChildsByName(Transform mainTransform, string name) {
            if(mainTransform.name == name) return mainTransform;

            foreach(Transform child in mainTransform) {
                Transform result = GetTransformInChildsByName(child, name);

                if(result != null) return result;
            }

            return null;
        }

        private void HandleAll(float cameraSpeed) {
            if(Input.GetKeyDown(KeyCode.A) || toLeft) {
                actualVehicleIndex--;
            }

            if(Input.GetKeyDown(KeyCode.D) || toRight) {
                actualVehicleIndex++;
            }

            toLeft = false;
            toRight = false;

            // With three vehicles, A at index 0 gives -1, which becomes 2; D at index 2 gives 3,
            // which becomes 0.
            if(actualVehicleIndex < 0) {
                actualVehicleIndex = VehicleList.Count - 1;
            }

            if(actualVehicleIndex > VehicleList.Count - 1) {
                actualVehicleIndex = 0;
            }

            for(int i = 0; i < VehicleList.Count; i++) {
                VehicleList[i].gameObject.SetActive(i == actualVehicleIndex);
            }
        }

        // Update is called once per frame
        void Update () {
            HandleAll(4);
        }
    }
}
