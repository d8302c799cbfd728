// Stand-in for the Unity engine's value types, static services and built-in components that the
// game's scripts call. There is no renderer, physics or animation system: components keep what
// they are given.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

        /// <summary>Length one, or zero for a vector too small to normalize.</summary>
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1f / m) : new Vector3(); } }

        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * source.Next(0x1000001) / 0x1000000; }

        /// <summary>The top excluded.</summary>
        public static int Range(int min, int max) { return source.Next(min, max); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        internal static double now;
        internal static int frameCount;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum KeyCode { Space, Alpha1, Alpha2, Alpha3, A }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
    }

    public static class Application
    {
        /// <summary>The folder named by PERSISTENT_DATA_PATH, else one under the temporary folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "persistent-data");
                return Directory.CreateDirectory(folder).FullName;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Camera : Component
    {
        public float aspect = 16f / 9f;
        public float orthographicSize = 5f;

        /// <summary>The first active camera whose object is tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer { }

    /// <summary>No physics runs: the forces and torques given to a body that is not kinematic add up.</summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float maxAngularVelocity = 7f;
        Vector3 force, torque;

        public void AddForce(Vector3 force) { if (!isKinematic) this.force += force; }
        public void AddTorque(Vector3 torque) { if (!isKinematic) this.torque += torque; }
        public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
        public Vector3 GetAccumulatedForce() { return force; }
        public Vector3 GetAccumulatedTorque() { return torque; }
    }

    /// <summary>Keeps the last trigger it was given.</summary>
    public class Animator : Component
    {
        public string trigger;

        public void SetTrigger(string name) { trigger = name; }
    }

    /// <summary>Keeps the clip it was given and plays for the clip's length, which the scene sets.</summary>
    public class Animation : Component
    {
        public string clip;
        public float length;
        double end;

        public bool isPlaying { get { return Time.now < end; } }

        public void Play() { Play(clip); }

        public void Play(string animation)
        {
            clip = animation;
            end = Time.now + length;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SerializeField : Attribute { }
}
