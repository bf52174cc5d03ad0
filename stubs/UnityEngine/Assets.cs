// Stand-in for the Unity engine's assets and loading: resources, asset bundles (zip archives
// here), textures and screenshots of the stand-in screen as real PNG files, renderers, scenes,
// gizmos (each line drawn goes to the log) and JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// Finishes on the frame after it began: progress 0 until then, 1 after.
    /// </summary>
    public class AsyncOperation
    {
        internal AsyncOperation()
        {
            Engine.pending.Add(this);
        }

        /// <summary>
        /// Only a handler added before Finish runs is ever called; Unity also calls, at once, a
        /// handler added after the operation is done.
        /// </summary>
        public event Action<AsyncOperation> completed;

        public bool isDone { get; private set; }

        public float progress
        {
            get { return isDone ? 1 : 0; }
        }

        internal void Finish()
        {
            isDone = true;
            Action<AsyncOperation> handler = completed;
            if (handler != null) handler(this);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset)
        {
            this.asset = asset;
        }

        public Object asset { get; private set; }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle assetBundle)
        {
            this.assetBundle = assetBundle;
        }

        public AssetBundle assetBundle { get; private set; }
    }

    public static class Resources
    {
        internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>
        /// An asset the host added under path; else, for text, path.txt in the Resources folder
        /// beside the running program.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (assets.TryGetValue(path, out asset)) return asset as T;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".txt");
            if (!typeof(T).IsAssignableFrom(typeof(TextAsset)) || !File.Exists(file)) return null;
            return new TextAsset(File.ReadAllText(file)) { name = path } as T;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return new ResourceRequest(Load<Object>(path));
        }
    }

    public class AssetBundle : Object
    {
        readonly Dictionary<string, string> entries = new Dictionary<string, string>();

        /// <summary>
        /// A bundle here is a zip of text entries read whole into memory, and loading the same file
        /// twice gives a second bundle, where Unity refuses a bundle already loaded.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("No bundle file at " + path);
                return null;
            }
            AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
            using (ZipArchive archive = new ZipArchive(File.OpenRead(path)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    using (StreamReader reader = new StreamReader(entry.Open(), Encoding.UTF8))
                    {
                        bundle.entries[entry.FullName] = reader.ReadToEnd();
                    }
                }
            }
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(LoadFromFile(path));
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        /// <summary>
        /// The entry whose whole name, or name without extension, is name, as a TextAsset.
        /// </summary>
        public Object LoadAsset(string name, Type type)
        {
            foreach (KeyValuePair<string, string> entry in entries)
            {
                // Only a TextAsset is made, so a request for any other type gives null here,
                // unlike Unity.
                if ((entry.Key == name || Path.ChangeExtension(entry.Key, null) == name) && type.IsAssignableFrom(typeof(TextAsset)))
                {
                    return new TextAsset(entry.Value) { name = name };
                }
            }
            return null;
        }

        /// <summary>
        /// The argument is ignored and only the entries are dropped; Unity's Unload(true) also
        /// destroys the objects loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            entries.Clear();
        }
    }

    public class WWW : IDisposable
    {
        readonly AsyncOperation download = new AsyncOperation();
        readonly string path;
        AssetBundle bundle;

        public WWW(string url)
        {
            // A web address is taken as a file path and read from disk, where Unity downloads it.
            path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
        }

        public bool isDone
        {
            get { return download.isDone; }
        }

        public float progress
        {
            get { return download.progress; }
        }

        /// <summary>
        /// Read from the file on first use, then the same bundle each time.
        /// </summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null) bundle = AssetBundle.LoadFromFile(path);
                return bundle;
            }
        }

        public void Dispose()
        {
            bundle = null;
        }
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public class Texture2D : Object
    {
        readonly byte[] pixels;

        /// <summary>
        /// Format and mip chain are ignored: pixels always take three bytes each, unlike Unity.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        public int width { get; private set; }
        public int height { get; private set; }

        /// <summary>
        /// Copies source, in screen pixels from the bottom left, to destX, destY.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int fromX = (int)source.x + x, fromY = (int)source.y + y, toX = destX + x, toY = destY + y;
                    if (fromX < 0 || fromY < 0 || fromX >= Engine.screenWidth || fromY >= Engine.screenHeight) continue;
                    if (toX >= width || toY >= height) continue;
                    Array.Copy(Engine.screen, (fromY * Engine.screenWidth + fromX) * 3, pixels, (toY * width + toX) * 3, 3);
                }
            }
        }

        /// <summary>
        /// The engine uploads the pixels to the graphics card here; the stand-in has none.
        /// </summary>
        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            return Png.Encode(width, height, pixels);
        }
    }

    public static class ScreenCapture
    {
        /// <summary>
        /// superSize is ignored and the file is written at once; Unity captures at the end of the
        /// frame.
        /// </summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            File.WriteAllBytes(filename, Png.Encode(Engine.screenWidth, Engine.screenHeight, Engine.screen));
        }
    }

    static class Png
    {
        /// <summary>
        /// An 8-bit RGB PNG of rgb, whose rows go from the bottom up.
        /// </summary>
        internal static byte[] Encode(int width, int height, byte[] rgb)
        {
            MemoryStream rows = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                rows.WriteByte(0);
                rows.Write(rgb, y * width * 3, width * 3);
            }
            byte[] raw = rows.ToArray();
            MemoryStream zlib = new MemoryStream();
            zlib.WriteByte(0x78);
            zlib.WriteByte(0x01);
            using (DeflateStream deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
            {
                deflate.Write(raw, 0, raw.Length);
            }
            uint a = 1, b = 0;
            foreach (byte value in raw)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            WriteUInt(zlib, (b << 16) | a);
            MemoryStream header = new MemoryStream();
            WriteUInt(header, (uint)width);
            WriteUInt(header, (uint)height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(png, "IHDR", header.ToArray());
            WriteChunk(png, "IDAT", zlib.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
            data.CopyTo(body, 4);
            uint crc = 0xFFFFFFFF;
            foreach (byte value in body)
            {
                crc ^= value;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            WriteUInt(png, (uint)data.Length);
            png.Write(body, 0, body.Length);
            WriteUInt(png, ~crc);
        }

        static void WriteUInt(Stream stream, uint value)
        {
            stream.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
        }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Debug.Log("Gizmos.DrawLine " + from + " " + to);
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Newtonsoft also fills properties, dictionaries and top-level arrays, which Unity's
        /// JsonUtility does not.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            // No scene is loaded: the operation just finishes next frame with every object left in
            // place.
            return new AsyncOperation();
        }
    }
}
