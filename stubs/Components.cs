// Stand-in for Unity's built-in components and assets that the scripts use (Animator, AudioSource,
// AudioListener, ParticleSystem, Rigidbody, colliders, Renderer, Camera, Canvas, NavMeshAgent,
// Gizmos, textures, materials, sprites). Nothing is rendered, played or simulated: each keeps the
// state that the scripts set and read.
using System;
using System.Collections.Generic;
using BigGustave;

namespace UnityEngine
{
    /// <summary>Keeps its parameters and the name of its current state; clips are blank, so the
    /// state only changes when the host plays one.</summary>
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state = "";

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
        public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }

        /// <summary>Host side: puts the Animator in the named state.</summary>
        public void Play(string stateName) { state = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool playOnAwake;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public sealed class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public sealed class BoxCollider : Collider { }

    /// <summary>What OnCollisionEnter receives: the other object of the contact.</summary>
    public sealed class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public sealed class Renderer : Component
    {
        public bool enabled = true;
    }

    public sealed class Camera : Behaviour { }

    public sealed class Canvas : Behaviour { }

    /// <summary>Keeps its speed and destination; it does not walk.</summary>
    public sealed class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        public bool SetDestination(Vector3 target) { destination = target; return true; }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine("Gizmos.DrawLine " + from + " " + to); }
    }

    public class Texture : Object { }

    public sealed class Sprite : Object { }

    public sealed class Material : Object
    {
        public Texture mainTexture;
    }

    /// <summary>A texture of the given size; nothing renders, so its pixels stay blank.</summary>
    public sealed class Texture2D : Texture
    {
        public readonly int width, height;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        public byte[] EncodeToPNG() { return PngBuilder.Create(width, height, true).Save(); }
    }
}
