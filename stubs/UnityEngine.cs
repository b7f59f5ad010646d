// A plain stand-in for the engine: each effect prints a line.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string tag;
        public Transform transform = new();
        public List<MonoBehaviour> components = new();

        /// <summary>
        /// The argument becomes the tag, unlike Unity, where this constructor sets the name.
        /// </summary>
        public GameObject(string tag)
        {
            this.tag = tag;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class MonoBehaviour
    {
        static List<IEnumerator> routines = new();
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
        /// <summary>
        /// Every routine advances one step per call whatever it yielded, so a wait such as
        /// WaitForSeconds lasts one frame here, unlike Unity.
        /// </summary>
        public static void Frame() => routines.RemoveAll(routine => !routine.MoveNext());

        public static void Instantiate<T>(T original, Vector3 position, Quaternion rotation) =>
            Console.WriteLine($"{original} at {position}");

        public static void Destroy(GameObject obj) { if (GameObject.scene.Remove(obj)) Console.WriteLine($"{obj.tag} destroyed"); }
    }

    public class Rigidbody : MonoBehaviour
    {
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier,
            ForceMode mode = ForceMode.Force) => Console.WriteLine($"{gameObject.tag} pushed by {force}");
    }

    public class Collider : MonoBehaviour { public Rigidbody attachedRigidbody => GetComponent<Rigidbody>(); }
    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip;
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound");
    }
    public class AudioClip { }
    public class MeshRenderer : MonoBehaviour { public Material material = new(); }
    public class Material { public Color color { set => Console.WriteLine(value); } }
    public class ParticleSystem : MonoBehaviour { }
    public class Transform { public Vector3 position; public Quaternion rotation; }
    public static class Handheld { public static void Vibrate() => Console.WriteLine("vibration"); }

    public static class Physics
    {
        /// <summary>
        /// Only each collider's transform position is tested, unlike Unity, which tests collider
        /// shapes against the sphere.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            GameObject.scene.SelectMany(obj => obj.components.OfType<Collider>())
                .Where(collider => Vector3.Distance(collider.transform.position, position) <= radius).ToArray();
    }

    public enum ForceMode { Force, Impulse }
    public struct Quaternion { }
    public record struct Color(float r, float g, float b);
    public record Collision(GameObject gameObject);
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text { set => Console.WriteLine(value); } }
}
