// A plain stand-in for the Unity engine classes that src/ uses.
using System.Collections.Generic;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;
        public static readonly Vector3 zero;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    }

    public enum KeyCode { A, D }

    public static class Time {
        public static float deltaTime;
    }

    public static class Input {
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public class GameObject {
        public Transform transform;
        public List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name, Transform parent = null) {
            transform = new Transform { gameObject = this, name = name };
            parent?.children.Add(transform);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        public string name;
        public Vector3 eulerAngles;
        public List<Transform> children = new List<Transform>();

        public List<Transform>.Enumerator GetEnumerator() => children.GetEnumerator();

        public static implicit operator bool(Transform t) => t != null;

        /// <summary>
        /// Rotate here only adds to the stored angles, so they can go below zero, like -40; Unity
        /// reads eulerAngles back in the 0 to 360 range.
        /// </summary>
        public void Rotate(Vector3 v) => eulerAngles = new Vector3(eulerAngles.x + v.x, eulerAngles.y + v.y, eulerAngles.z + v.z);
    }
}

namespace UnityEngine.UI { }
