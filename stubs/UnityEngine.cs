// Stand-in for the Unity engine (namespace UnityEngine), which can't be had outside Unity:
// only the members the game's scripts call. Nothing is drawn; GameObject.AddComponent calls
// the component's Awake and SendMessage calls a method on each component, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public Vector2 normalized
        {
            get
            {
                float length = (float)Math.Sqrt(this.x * this.x + this.y * this.y);
                return (length > 1E-05f) ? new Vector2(this.x / length, this.y / length) : Vector2.zero;
            }
        }

        public static float Angle(Vector2 from, Vector2 to)
        {
            Vector2 a = from.normalized;
            Vector2 b = to.normalized;
            float dot = a.x * b.x + a.y * b.y;
            return (float)(Math.Acos(Math.Clamp(dot, -1f, 1f)) * 180.0 / Math.PI);
        }

        public static Vector2 up
        {
            get { return new Vector2(0f, 1f); }
        }

        public static Vector2 zero
        {
            get { return new Vector2(0f, 0f); }
        }

        public float x;
        public float y;
    }

    public struct Vector3
    {
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public float x;
        public float y;
        public float z;
    }

    public struct Quaternion
    {
        /// <summary>
        /// This stub only stores the given angles, while Unity's Quaternion.Euler builds an x, y,
        /// z, w rotation from them, and the stub has no fields for that.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion rotation = new Quaternion();
            rotation.eulerAngles = new Vector3(x, y, z);
            return rotation;
        }

        public Vector3 eulerAngles;
    }

    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }
    }

    public class Component
    {
        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class GameObject
    {
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            this.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return this.components.Find(c => c is T) as T;
        }

        /// <summary>
        /// A method that no component has is skipped silently in this stub, while Unity's
        /// SendMessage by default logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in this.components.ToArray())
            {
                this.Call(component, methodName);
            }
        }

        private void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }

        /// <summary>
        /// This stub only sets the flag, while Unity also runs OnEnable or OnDisable on the
        /// object's components and activates or deactivates its children with it.
        /// </summary>
        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }

        public bool active
        {
            get { return this.activeSelf; }
        }

        public bool activeSelf = true;
        public Transform transform = new Transform();
        private List<Component> components = new List<Component>();
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion localRotation;
    }

    // A UI camera whose world units are screen pixels.
    public class Camera : Behaviour
    {
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Texture2D
    {
    }
}
