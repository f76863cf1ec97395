/*
 * Spins its object each frame by rotationVector degrees per second.
 */
using UnityEngine;

namespace RALNEVAN.LowPolyCarPack {
    public class Rotator : MonoBehaviour {
        public Vector3 rotationVector = Vector3.zero;

        void Update() {
            transform.Rotate(rotationVector * Time.deltaTime);
        }
    }
}
