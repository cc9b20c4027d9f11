// Stand-in for the Unity engine's scene, components, input and frame loop: only what the game's
// scripts call, and what the example needs to build a scene, set input and play frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // Copies a prefab into the scene at the position: its tag, scale and components with their field values.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name) { tag = prefab.tag };
            copy.transform.position = position;
            copy.transform.localScale = prefab.transform.localScale;
            foreach (var component in prefab.components)
                copy.components.Add(component.CopyTo(copy));
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Scene.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Scene.objects.Find(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.FindAll(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        // Radians, counterclockwise; Rigidbody2D turns it.
        public float angle;

        public Vector3 up => new Vector3(-(float)System.Math.Sin(angle), (float)System.Math.Cos(angle));
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Start and Update are private in the scripts, so they are found by name, as Unity does.
        internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float drag;
        Vector2 force;
        float torque, angularVelocity;

        public void AddForce(Vector2 force) { this.force += force; }
        public void AddTorque(float torque) { this.torque += torque; }

        // The frame's physics step, for a body of mass 1.
        internal void Step(float dt)
        {
            velocity = (velocity + force * dt) / (1 + drag * dt);
            angularVelocity += torque * dt;
            transform.position += (Vector3)(velocity * dt);
            transform.angle += angularVelocity * dt;
            force = new Vector2(0, 0);
            torque = 0;
        }
    }

    public class Camera : Component
    {
        public static Camera main => Scene.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class ParticleSystem : Component
    {
        public float emissionRate, startSize;
    }

    public static class Resources
    {
        // Prefabs by name, registered by whoever builds the scene; they are not in the scene themselves.
        public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string path) => prefabs[path];
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
    }

    public static class Debug
    {
        // There is no renderer, so nothing is drawn.
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // One frame: Start once on each behaviour not yet started, those instantiated meanwhile too,
        // then Update on each, then the physics step.
        public static void Play(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            for (int i = 0; i < objects.Count; i++)
                foreach (var behaviour in objects[i].components.OfType<MonoBehaviour>().Where(b => !b.started).ToList())
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                behaviour.Call("Update");
            foreach (var body in objects.SelectMany(o => o.components).OfType<Rigidbody2D>())
                body.Step(deltaTime);
        }
    }
}
