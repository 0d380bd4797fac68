// Stand-in for the engine's Material, Shader and textures: named properties kept per material, shaders found by name, textures with a size.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3
    }

    public partial class Shader : Object
    {
        private static Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        private List<string> properties;

        // A shader of that name declaring those properties, which Find returns from then on (for a host to declare a shader).
        public Shader(string name, params string[] properties)
        {
            this.name = name;
            this.properties = new List<string>(properties);
            found[name] = this;
        }

        // The shader of that name; one not declared by the host has a _Color and a _MainTex.
        public static Shader Find(string name)
        {
            Shader shader;
            if (name != null && found.TryGetValue(name, out shader))
            {
                return shader;
            }
            // Unity returns null for a shader name it cannot find. This stub instead makes a new
            // shader with _Color and _MainTex, and the constructor registers it, so later calls
            // with that name return the same shader.
            return new Shader(name, "_Color", "_MainTex");
        }

        internal bool Declares(string property)
        {
            return properties.Contains(property);
        }

        internal static void ResetShaders()
        {
            found.Clear();
        }
    }

    public partial class Material : Object
    {
        public Shader shader;

        private Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        private Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        // A copy of the material: same shader and property values.
        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            CopyProperties(source);
        }

        private void CopyProperties(Material source)
        {
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
        }

        // Whether the shader declares the property.
        public bool HasProperty(string propertyName)
        {
            return shader != null && shader.Declares(propertyName);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset("_MainTex"); }
            set { SetTextureOffset("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        // A colour not set yet is white if the shader declares it, else clear black.
        public Color GetColor(string propertyName)
        {
            Color c;
            if (colors.TryGetValue(propertyName, out c))
            {
                return c;
            }
            return HasProperty(propertyName) ? Color.white : new Color(0f, 0f, 0f, 0f);
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public Vector2 GetTextureScale(string propertyName)
        {
            Vector2 v;
            return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1f, 1f);
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            scales[propertyName] = scale;
        }

        internal override void EngineCloned()
        {
            CopyProperties(this);
        }
    }

    public partial class Texture : Object
    {
        protected int textureWidth;
        protected int textureHeight;

        public virtual int width
        {
            get { return textureWidth; }
        }

        public virtual int height
        {
            get { return textureHeight; }
        }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            textureWidth = width;
            textureHeight = height;
        }

        /// <summary>
        /// SetPixel and Apply discard everything here, unlike Unity, which stores the pixels and
        /// uploads them. Nothing set through them can be read back.
        /// </summary>
        public void SetPixel(int x, int y, Color color)
        {
        }

        public void Apply()
        {
        }
    }

    public partial class Cubemap : Texture
    {
        public Cubemap(int size, TextureFormat format, bool mipmap)
        {
            // The format and mipmap arguments are ignored, and only the size is kept.
            textureWidth = size;
            textureHeight = size;
        }
    }

    public partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            textureWidth = width;
            textureHeight = height;
        }
    }
}
