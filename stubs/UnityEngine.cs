// Stand-in for the Unity engine (namespace UnityEngine). Unity itself can't be had here: this file
// holds only the members that the scripts in src/ call, plus the host side (Engine) that the
// player and the tests drive, and does no more than those scripts need. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string nombre = "";

        public virtual string name { get { return nombre; } set { nombre = value; } }

        /// <summary>
        /// Copies a GameObject with its components and children, and runs Awake on the copy's
        /// behaviours at once, as Unity does.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject copia = Engine.Clonar((GameObject)(Object)original);
            copia.name = original.name + "(Clone)";
            return (T)(Object)copia;
        }

        /// <summary>
        /// The object goes at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.aDestruir.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject objeto = target as GameObject ?? ((Component)target).gameObject;
            objeto.transform.root.gameObject.conservar = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal int escena;
        internal bool conservar;
        internal bool destruido;
        bool activo = true;

        public GameObject(string name)
        {
            this.name = name;
            escena = Engine.escena.id;
            Engine.objetos.Add(this);
            AddComponent(typeof(RectTransform));
        }

        /// <summary>
        /// Every transform is a RectTransform, as on UI objects.
        /// </summary>
        public Transform transform { get { return (Transform)componentes[0]; } }

        public bool activeSelf { get { return activo; } }

        internal bool activoEnJerarquia
        {
            get { return activo && !destruido && (transform.parent == null || transform.parent.gameObject.activoEnJerarquia); }
        }

        public void SetActive(bool value)
        {
            activo = value;
        }

        /// <summary>
        /// The first active object with that name, or the object at an "A/B" path.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] partes = name.Split(new[] { '/' }, 2);
            GameObject encontrado = Engine.EnOrden().FirstOrDefault(o => o.name == partes[0] && o.activoEnJerarquia);
            if (encontrado == null || partes.Length == 1) return encontrado;
            Transform hijo = encontrado.transform.Find(partes[1]);
            return hijo != null && hijo.gameObject.activoEnJerarquia ? hijo.gameObject : null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Awake does not run here: a scene's objects are all built before their Awake.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component componente = (Component)Activator.CreateInstance(componentType);
            componente.objeto = this;
            componentes.Add(componente);
            if (componente is MonoBehaviour comportamiento)
            {
                Engine.comportamientos.Add(comportamiento);
                Engine.sinAwake.Add(comportamiento);
                Engine.sinStart.Add(comportamiento);
            }
            return componente;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return componentes.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return componentes.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject objeto;

        public GameObject gameObject { get { return objeto; } }

        public Transform transform { get { return objeto.transform; } }

        public override string name { get { return objeto.name; } set { objeto.name = value; } }

        public T GetComponent<T>()
        {
            return objeto.GetComponent<T>();
        }

        /// <summary>
        /// Looks on this object first, then on each of its parents.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T componente = t.gameObject.GetComponent<T>();
                if (componente != null) return componente;
            }
            return default(T);
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the named IEnumerator method up to its first yield; Engine.Frame resumes it.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            IEnumerator rutina = (IEnumerator)Engine.Metodo(GetType(), methodName).Invoke(this, null);
            Engine.Avanzar(new Engine.Pendiente { dueño = this, rutina = rutina });
        }

        public void Invoke(string methodName, float time)
        {
            Engine.pendientes.Add(new Engine.Pendiente { dueño = this, metodo = methodName, vence = Engine.tiempo + time, cuadroMinimo = Engine.cuadro + 1 });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();

        public Transform parent { get { return padre; } }

        public Transform root { get { return padre == null ? this : padre.root; } }

        public int childCount { get { return hijos.Count; } }

        public Transform GetChild(int index)
        {
            return hijos[index];
        }

        /// <summary>
        /// A child by name, or a descendant by an "A/B" path; inactive ones are found too.
        /// </summary>
        public Transform Find(string n)
        {
            Transform actual = this;
            foreach (string parte in n.Split('/'))
            {
                actual = actual.hijos.FirstOrDefault(h => h.name == parte);
                if (actual == null) return null;
            }
            return actual;
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (padre != null) padre.hijos.Remove(this);
            padre = p;
            if (p != null) p.hijos.Add(this);
        }
    }

    public class RectTransform : Transform
    {
    }

    /// <summary>
    /// The host side, which Unity keeps to itself: the frames, the time, the keys and the scene
    /// changes. The player and the tests call Frame and PressKey.
    /// </summary>
    public static class Engine
    {
        internal class Pendiente
        {
            internal MonoBehaviour dueño;
            internal string metodo;
            internal IEnumerator rutina;
            internal double vence;
            internal int cuadroMinimo;
        }

        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<MonoBehaviour> comportamientos = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> sinAwake = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> sinStart = new List<MonoBehaviour>();
        internal static readonly List<Pendiente> pendientes = new List<Pendiente>();
        internal static readonly List<Object> aDestruir = new List<Object>();
        static readonly HashSet<KeyCode> teclasPorPulsar = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> teclasPulsadas = new HashSet<KeyCode>();
        internal static Scene escena = new Scene { id = 0, name = "Untitled" };
        internal static bool escenaCambiada;
        internal static double tiempo;
        internal static int cuadro;

        /// <summary>
        /// One frame: Awake, then Start, of the behaviours that have not had them; time moves on
        /// by seconds; Update; due Invokes and coroutines; then the end of the frame, where
        /// destroyed objects go, and after a LoadScene the old scene's objects too.
        /// </summary>
        public static void Frame(float seconds = 0)
        {
            cuadro++;
            foreach (MonoBehaviour b in sinAwake.Where(Activo).ToList()) Despertar(b);
            foreach (MonoBehaviour b in sinStart.Where(b => Activo(b) && !sinAwake.Contains(b)).ToList())
            {
                sinStart.Remove(b);
                Llamar(b, "Start");
            }
            tiempo += seconds;
            teclasPulsadas.UnionWith(teclasPorPulsar);
            teclasPorPulsar.Clear();
            foreach (MonoBehaviour b in comportamientos.Where(b => Activo(b) && !sinStart.Contains(b)).ToList()) Llamar(b, "Update");
            foreach (Pendiente p in pendientes.Where(p => p.vence <= tiempo && p.cuadroMinimo <= cuadro).ToList())
            {
                if (!pendientes.Remove(p) || p.dueño.gameObject.destruido) continue;
                if (p.rutina == null) Llamar(p.dueño, p.metodo);
                else Avanzar(p);
            }
            teclasPulsadas.Clear();
            FinDelCuadro();
        }

        /// <summary>
        /// Input.GetKeyDown(key) is true during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            teclasPorPulsar.Add(key);
        }

        internal static bool TeclaPulsada(KeyCode key)
        {
            return teclasPulsadas.Contains(key);
        }

        static bool Activo(MonoBehaviour b)
        {
            return b.gameObject.activoEnJerarquia;
        }

        internal static void Despertar(MonoBehaviour b)
        {
            sinAwake.Remove(b);
            Llamar(b, "Awake");
        }

        internal static MethodInfo Metodo(Type tipo, string nombre)
        {
            for (; tipo != null; tipo = tipo.BaseType)
            {
                MethodInfo m = tipo.GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>
        /// Calls a message such as Start by reflection, as Unity does. What a script throws is
        /// logged on one line and the frame goes on.
        /// </summary>
        static void Llamar(MonoBehaviour b, string nombre)
        {
            MethodInfo m = Metodo(b.GetType(), nombre);
            if (m == null) return;
            try
            {
                m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Avanzar(Pendiente p)
        {
            try
            {
                if (!p.rutina.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
                return;
            }
            WaitForSeconds espera = p.rutina.Current as WaitForSeconds;
            p.vence = tiempo + (espera == null ? 0 : espera.segundos);
            p.cuadroMinimo = cuadro + 1;
            pendientes.Add(p);
        }

        static void FinDelCuadro()
        {
            foreach (Object o in aDestruir.ToList()) Quitar(o as GameObject);
            aDestruir.Clear();
            if (!escenaCambiada) return;
            escenaCambiada = false;
            foreach (GameObject raiz in objetos.Where(o => o.transform.parent == null && o.escena != escena.id).ToList())
            {
                if (raiz.conservar) raiz.escena = escena.id;
                else Quitar(raiz);
            }
        }

        static void Quitar(GameObject objeto)
        {
            if (objeto == null || objeto.destruido) return;
            foreach (Transform hijo in objeto.transform.hijos.ToList()) Quitar(hijo.gameObject);
            objeto.destruido = true;
            objeto.transform.SetParent(null);
            objetos.Remove(objeto);
            foreach (MonoBehaviour b in objeto.GetComponents<MonoBehaviour>())
            {
                comportamientos.Remove(b);
                sinAwake.Remove(b);
                sinStart.Remove(b);
            }
            pendientes.RemoveAll(p => p.dueño.gameObject == objeto);
        }

        internal static void CargarEscena(string nombre)
        {
            escena = new Scene { id = escena.id + 1, name = nombre };
            escenaCambiada = true;
        }

        /// <summary>
        /// Every living object, roots in the order they were made, each followed by its children.
        /// </summary>
        internal static IEnumerable<GameObject> EnOrden()
        {
            return objetos.Where(o => o.transform.parent == null).SelectMany(Descendientes).ToList();
        }

        static IEnumerable<GameObject> Descendientes(GameObject o)
        {
            return new[] { o }.Concat(o.transform.hijos.SelectMany(h => Descendientes(h.gameObject)));
        }

        internal static GameObject Clonar(GameObject original)
        {
            GameObject copia = new GameObject(original.name);
            copia.SetActive(original.activeSelf);
            foreach (Component c in original.componentes.Skip(1))
            {
                Component nuevo = copia.AddComponent(c.GetType());
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(nuevo, f.GetValue(c));
                }
            }
            foreach (Transform hijo in original.transform.hijos) Clonar(hijo.gameObject).transform.SetParent(copia.transform);
            foreach (MonoBehaviour b in copia.GetComponents<MonoBehaviour>()) Despertar(b);
            return copia;
        }

        /// <summary>
        /// " (n bytes)" for a file that exists, " (missing)" for one that does not.
        /// </summary>
        internal static string Tamaño(string ruta)
        {
            return File.Exists(ruta) ? " (" + new FileInfo(ruta).Length + " bytes)" : " (missing)";
        }
    }

    /// <summary>
    /// A small key-value file in JSON, kept by PlayerPrefs and by the FileManagement stand-in.
    /// </summary>
    internal static class ArchivoClaves
    {
        internal static Dictionary<string, string> Leer(string ruta)
        {
            return File.Exists(ruta) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(ruta)) : new Dictionary<string, string>();
        }

        internal static void Escribir(string ruta, string clave, string valor)
        {
            Dictionary<string, string> valores = Leer(ruta);
            valores[clave] = valor;
            File.WriteAllText(ruta, JsonSerializer.Serialize(valores));
        }
    }

    public static class Application
    {
        static string datos;

        /// <summary>
        /// PersistentData beside the program unless the host sets another folder; made when
        /// missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string ruta = datos ?? Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(ruta);
                return ruta;
            }
            set { datos = value; }
        }

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// Only says so: the program goes on, as in the editor.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Quit");
        }
    }

    /// <summary>
    /// Kept in one file under persistentDataPath and read back on each Get, so values last from
    /// one run to the next. Each value is stored with its type; read as another type it gives the
    /// default.
    /// </summary>
    public static class PlayerPrefs
    {
        static string Archivo { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static string Leer(string key, string tipo)
        {
            string valor;
            return ArchivoClaves.Leer(Archivo).TryGetValue(key, out valor) && valor.StartsWith(tipo) ? valor.Substring(tipo.Length) : null;
        }

        public static void SetInt(string key, int value)
        {
            ArchivoClaves.Escribir(Archivo, key, "int:" + value.ToString(CultureInfo.InvariantCulture));
        }

        public static int GetInt(string key)
        {
            return int.Parse(Leer(key, "int:") ?? "0", CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            ArchivoClaves.Escribir(Archivo, key, "float:" + value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return float.Parse(Leer(key, "float:") ?? "0", CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            ArchivoClaves.Escribir(Archivo, key, "string:" + value);
        }

        public static string GetString(string key)
        {
            return Leer(key, "string:") ?? "";
        }
    }

    /// <summary>
    /// A Texture2D named after the file when Resources/&lt;path&gt;.&lt;any extension&gt; lies beside
    /// the program, else null.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string carpeta = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string nombre = Path.GetFileName(path);
            bool existe = Directory.Exists(carpeta) && Directory.EnumerateFiles(carpeta, nombre + ".*").Any();
            return existe && systemTypeInstance.IsAssignableFrom(typeof(Texture2D)) ? new Texture2D { name = nombre } : null;
        }
    }

    public static class Input
    {
        /// <summary>
        /// Set by the host, as the device's sensor would.
        /// </summary>
        public static Vector3 acceleration { get; set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.TeclaPulsada(key);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Set by the host.
        /// </summary>
        public static int width { get; set; } = 1080;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;

        public static float Sin(float f) { return (float)Math.Sin(f); }

        public static float Cos(float f) { return (float)Math.Cos(f); }

        public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

        public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

        public static float Round(float f) { return (float)Math.Round(f); }

        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float segundos;

        public WaitForSeconds(float seconds)
        {
            segundos = seconds;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        LinuxPlayer
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class AudioSource : MonoBehaviour
    {
    }

    public class Animator : MonoBehaviour
    {
        /// <summary>
        /// The state last played, for the host to show.
        /// </summary>
        public string currentState { get; private set; }

        public void Play(string stateName)
        {
            currentState = stateName;
            Console.WriteLine("Animator " + name + " " + stateName);
        }
    }

    /// <summary>
    /// The renderer's part: a blank PNG stands for the picture.
    /// </summary>
    public static class ScreenCapture
    {
        static readonly byte[] pngEnBlanco = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        public static void CaptureScreenshot(string filename, int superSize)
        {
            string ruta = Path.Combine(Application.persistentDataPath, filename);
            File.WriteAllBytes(ruta, pngEnBlanco);
            Console.WriteLine("CaptureScreenshot " + ruta);
        }
    }

    /// <summary>
    /// Reads the local file at url at once; empty when it is missing.
    /// </summary>
    public class WWW : IDisposable
    {
        public WWW(string url)
        {
            bytes = File.Exists(url) ? File.ReadAllBytes(url) : new byte[0];
        }

        public bool isDone { get { return true; } }

        public byte[] bytes { get; }

        /// <summary>
        /// Releases the request; the stand-in holds nothing beyond the bytes.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// The listeners that a scene wires to a widget's event, called in the order they were added.
    /// </summary>
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> oyentes = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            oyentes.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> oyente in oyentes.ToList()) oyente(arg0);
        }
    }
}
