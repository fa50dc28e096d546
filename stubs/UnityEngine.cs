// Stand-in for the Unity engine: a scene of objects with nothing drawn, and web requests.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // A deep copy of a GameObject, with its components and children.
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)((GameObject)(Object)original).Clone();

        // Takes the object and its children out of the scene.
        public static void Destroy(Object obj) => ((GameObject)obj).Remove();
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform, whereas Unity gives a new GameObject a plain
            // Transform.
            AddComponent<RectTransform>();
            scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)new T().AddTo(this);
        /// <summary>
        /// This checks only activeSelf, so a child under a hidden parent is still found; Unity's
        /// Find returns only objects active in the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);

        internal GameObject Clone()
        {
            var copy = new GameObject(name) { activeSelf = activeSelf, components = new List<Component>() };
            components.ForEach(c => c.Copy().AddTo(copy));
            copy.transform.parent = null;
            copy.transform.children = new List<Transform>();
            transform.children.ForEach(c => c.gameObject.Clone().transform.SetParent(copy.transform));
            return copy;
        }

        internal void Remove()
        {
            scene.Remove(this);
            transform.SetParent(null);
            transform.children.ToList().ForEach(c => c.gameObject.Remove());
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component Copy() => (Component)MemberwiseClone();

        internal Component AddTo(GameObject obj)
        {
            gameObject = obj;
            obj.components.Add(this);
            return this;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// The angles are stored as given, so a z of -90 reads back as -90; Unity keeps a
        /// quaternion and returns angles between 0 and 360.
        /// </summary>
        public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
        public Transform parent { get; internal set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Transform Find(string name) => children.Find(c => c.name == name);

        /// <summary>
        /// Local values are left as they are, unlike Unity's SetParent(parent), which keeps the
        /// world position by adjusting them.
        /// </summary>
        public void SetParent(Transform parent)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, pivot = pivot };
    }

    public class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) => (this.width, this.height) = (width, height);

        // Takes the size from a PNG's header: nothing is drawn, so pixels are not decoded.
        public bool LoadImage(byte[] data)
        {
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
            {
                return false;
            }
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            return true;
        }
    }

    public class AsyncOperation
    {
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// The URL is only printed here; Unity would open it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        readonly string url;
        public DownloadHandler downloadHandler;
        public bool isNetworkError, isHttpError;
        public string error;
        public UnityWebRequest(string url) => this.url = url;

        // Fetches the url at once, file: and http: alike.
        public AsyncOperation SendWebRequest()
        {
            try
            {
                downloadHandler.data = new WebClient().DownloadData(url);
            }
            catch (Exception e)
            {
                error = e.Message;
                isHttpError = (e as WebException)?.Response is HttpWebResponse;
                isNetworkError = !isHttpError;
            }
            return new AsyncOperation();
        }

        // Drops the downloaded bytes.
        public void Dispose() => downloadHandler.data = null;
    }

    public class DownloadHandler
    {
        internal byte[] data;
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        public DownloadHandlerTexture(bool readable)
        {
        }

        public Texture2D texture
        {
            get
            {
                var texture = new Texture2D(0, 0);
                texture.LoadImage(data);
                return texture;
            }
        }
    }
}
