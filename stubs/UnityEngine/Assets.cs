// Stand-in for Unity's assets and visual components: Sprite, Texture2D, Material, Renderer, GUITexture,
// ParticleSystem and Animator. Nothing is drawn; they hold what the scripts set.
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class Sprite : Object { }

    public class Texture : Object { }

    public sealed class Texture2D : Texture {
        internal byte[] bytes;
    }

    public class Material : Object {
        public Texture mainTexture { get; set; }
    }

    public class Renderer : Component {
        Material held;
        public Material material { get { return held ?? (held = new Material()); } set { held = value; } }
    }

    public class MeshRenderer : Renderer { }

    public sealed class GUITexture : Behaviour {
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
    }

    public sealed class ParticleSystem : Component {
        internal bool playing;
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class Animator : Behaviour {
        internal readonly HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }
}
