// Stand-in for Unity's rendering, sound and animation parts (UnityEngine): they keep their state
// and draw or play nothing. Art, sound and materials are named blanks.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object { }
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class LineRenderer : Renderer
    {
        public readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
        public float startWidth, endWidth;
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public LightShadows shadows = LightShadows.Soft;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, even with no clip; in Unity it turns false by itself
        /// when the clip ends or when there is nothing to play.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
    }
}
