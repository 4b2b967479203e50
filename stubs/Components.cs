// Stand-in for Unity's built-in components (UnityEngine) with no engine behind them: they hold
// what the scripts set, and AudioSource prints what it plays. Also the Inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Animator : Behaviour
    {
        public string state;
        public void Play(string stateName) => state = stateName;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// The force goes straight into velocity at the call, whereas Unity's default
        /// ForceMode.Force takes mass and the physics step into account and is applied in the
        /// simulation.
        /// </summary>
        public void AddForce(Vector3 force) => velocity = velocity + force;
    }

    public class CharacterJoint : Component
    {
        public Rigidbody connectedBody;
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(string name) { this.name = name; }
        public float GetFloat(string property) => floats.TryGetValue(property, out float f) ? f : 0;
        public void SetFloat(string property, float value) => floats[property] = value;
        public IReadOnlyDictionary<string, float> Floats => floats;
    }

    public class Skybox : Behaviour
    {
        public Material material;
    }

    public class MeshRenderer : Component
    {
        public Material[] materials;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("play " + clip?.name);
        }

        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class HideInInspectorAttribute : Attribute { }
}
