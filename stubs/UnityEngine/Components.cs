// Stand-ins for Unity's renderer, device and web parts (Camera, RenderTexture, Texture2D, Sprite,
// Renderer, SpriteRenderer, Collider2D, Animator, AudioSource, AudioClip, WWW). They keep what the
// scripts set and read; nothing is drawn or heard. Textures hold real pixels: PNG work goes to
// StbImageSharp and StbImageWriteSharp. WWW reads file:// and http(s):// addresses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float aspect = 800f / 480;
        public RenderTexture targetTexture;

        /// <summary>The active camera tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Draws nothing: the target stays blank.</summary>
        public void Render()
        {
        }

        /// <summary>As an orthographic camera of size 5 on an 800x480 screen.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            const float unitsPerPixel = 10f / 480;
            Vector3 center = transform.position;
            return new Vector3(center.x + (point.x - 400) * unitsPerPixel, center.y + (point.y - 240) * unitsPerPixel, center.z + point.z);
        }
    }

    public class RenderTexture : Object
    {
        public static RenderTexture active;
        public int width, height;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Texture2D : Object
    {
        public readonly int width, height;
        /// <summary>RGBA, row by row.</summary>
        internal readonly byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format = TextureFormat.ARGB32, bool mipmap = false)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        /// <summary>Reads RenderTexture.active, which the renderer stand-in leaves blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Behaviour
    {
        public int sortingOrder;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Collider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public float speed = 1;

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        float startTime = float.PositiveInfinity;

        /// <summary>From the time it was told to start until it is stopped or paused.</summary>
        public bool isPlaying => Time.time + 0.0001f >= startTime;

        public void Play()
        {
            PlayDelayed(0);
        }

        public void PlayDelayed(float delay)
        {
            startTime = Time.time + delay;
        }

        public void Stop()
        {
            startTime = float.PositiveInfinity;
        }

        public void Pause()
        {
            Stop();
        }
    }

    /// <summary>Fetches the address at once; error is null on success.</summary>
    public class WWW
    {
        static readonly HttpClient http = new HttpClient();
        public readonly byte[] bytes;
        public readonly string error;

        public WWW(string url)
        {
            try
            {
                Uri address = new Uri(url);
                bytes = address.IsFile ? File.ReadAllBytes(address.LocalPath) : http.GetByteArrayAsync(address).Result;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public bool isDone => true;

        public string text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);

        /// <summary>The PNG that was fetched.</summary>
        public Texture2D texture
        {
            get
            {
                StbImageSharp.ImageResult image = StbImageSharp.ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                Texture2D texture = new Texture2D(image.Width, image.Height);
                image.Data.CopyTo(texture.pixels, 0);
                return texture;
            }
        }
    }
}
