/*
 * Plain stand-in for the Unity engine: the components that src/ uses. Animator and AudioSource
 * keep what they were told; a clip is silent; no physics moves a body: the host sets positions.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        /// <summary>Every clip started here, by Play or PlayOneShot, in order: the host reads it back.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        float end;

        public bool isPlaying => Time.unscaledTime < end;

        public void Play()
        {
            played.Add(clip);
            // A null clip throws here unless loop is set; Unity plays nothing and does not throw.
            end = loop ? float.MaxValue : Time.unscaledTime + clip.length;
        }

        public void Stop() => end = 0;

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public static class Physics2D
    {
        /// <summary>An enabled collider on an active object of the mask's layers within radius of point.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (GameObject gameObject in Host.scene.Where(g => g.activeSelf && (layerMask & 1 << g.layer) != 0))
            {
                foreach (Collider2D collider in gameObject.components.OfType<Collider2D>().Where(c => c.enabled))
                {
                    // Colliders other than circles count as single points here, while Unity tests
                    // their real shapes.
                    float reach = radius + ((collider as CircleCollider2D)?.radius ?? 0);
                    float dx = collider.transform.position.x - point.x;
                    float dy = collider.transform.position.y - point.y;
                    if (dx * dx + dy * dy <= reach * reach)
                    {
                        return collider;
                    }
                }
            }
            return null;
        }
    }
}
