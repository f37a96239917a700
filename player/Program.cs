using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The player: does the engine's part from typed commands, one a line on standard input. It
/// builds the objects that a scene would hold, wires them as the Inspector does, runs the frames
/// and turns taps and typing into calls of the scripts' public methods. It holds no scene and no
/// job logic: the jobs run in src/ on the stand-in.
/// </summary>
public static class Program
{
    /// <summary>
    /// A command that can't be carried out: said on one line, and the player goes on.
    /// </summary>
    class ErrorDeOrden : Exception
    {
        public ErrorDeOrden(string mensaje) : base(mensaje) { }
    }

    public static void Main()
    {
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            linea = linea.Trim();
            if (linea.Length == 0 || linea.StartsWith("#")) continue;
            try
            {
                Ejecutar(linea);
            }
            catch (Exception e)
            {
                Falla(e);
            }
        }
    }

    /// <summary>
    /// An exception thrown by a script is printed on one line, as Unity logs it and goes on.
    /// </summary>
    static void Falla(Exception e)
    {
        Console.WriteLine(e is ErrorDeOrden ? e.Message : e.GetType().Name + ": " + e.Message);
    }

    static void Ejecutar(string linea)
    {
        string[] partes = linea.Split(' ', 2);
        string resto = partes.Length > 1 ? partes[1].Trim() : "";
        List<string> args = Palabras(resto);
        switch (partes[0])
        {
            case "object":
                CrearObjeto(args[0], args.Skip(1));
                break;
            case "wire":
                Conectar(args[0], args[1], args[2]);
                break;
            case "frame":
                Engine.Frame(args.Count > 0 ? Numero(args[0]) : 0);
                break;
            case "set":
                Poner(args[0], args.Count > 1 ? SinComillas(resto.Substring(resto.IndexOf(' ') + 1).Trim()) : "");
                Engine.Frame();
                break;
            case "call":
                Pulsar(args[0], args[1], args.Skip(2).ToList());
                break;
            case "tilt":
                Input.acceleration = new Vector3(Numero(args[0]), Numero(args[1]), Numero(args[2]));
                break;
            case "key":
                KeyCode tecla;
                if (!Enum.TryParse(args[0], out tecla)) throw new ErrorDeOrden("unknown key " + args[0]);
                Engine.PressKey(tecla);
                break;
            case "screen":
                Screen.width = int.Parse(args[0], CultureInfo.InvariantCulture);
                break;
            case "show":
                Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
                foreach (GameObject raiz in SceneManager.GetActiveScene().GetRootGameObjects()) Mostrar(raiz, 1);
                break;
            default:
                throw new ErrorDeOrden("unknown command " + partes[0]);
        }
    }

    /// <summary>
    /// Words split at spaces; "a quoted text" is one word.
    /// </summary>
    static List<string> Palabras(string texto)
    {
        List<string> palabras = new List<string>();
        for (int i = 0; i < texto.Length; i++)
        {
            if (texto[i] == ' ') continue;
            char fin = texto[i] == '"' ? '"' : ' ';
            int desde = fin == '"' ? i + 1 : i;
            int hasta = texto.IndexOf(fin, desde);
            if (hasta < 0) hasta = texto.Length;
            palabras.Add(texto.Substring(desde, hasta - desde));
            i = hasta;
        }
        return palabras;
    }

    static string SinComillas(string texto)
    {
        return texto.Length >= 2 && texto.StartsWith("\"") && texto.EndsWith("\"") ? texto.Substring(1, texto.Length - 2) : texto;
    }

    static float Numero(string texto)
    {
        return float.Parse(texto, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// PATH names an object as GameObject.Find does; a part "#n" is the n-th child, from 0.
    /// </summary>
    static GameObject Buscar(string ruta)
    {
        string[] partes = ruta.Split('/');
        GameObject objeto = GameObject.Find(partes[0]);
        foreach (string parte in partes.Skip(1))
        {
            if (objeto == null) break;
            Transform t = objeto.transform;
            int n;
            if (parte.StartsWith("#") && int.TryParse(parte.Substring(1), out n)) t = n < t.childCount ? t.GetChild(n) : null;
            else t = t.Find(parte);
            objeto = t == null ? null : t.gameObject;
        }
        if (objeto == null) throw new ErrorDeOrden("no object " + ruta);
        return objeto;
    }

    static void CrearObjeto(string ruta, IEnumerable<string> componentes)
    {
        int barra = ruta.LastIndexOf('/');
        Transform padre = barra < 0 ? null : Buscar(ruta.Substring(0, barra)).transform;
        List<Type> tipos = componentes.Select(Tipo).ToList();
        GameObject objeto = new GameObject(ruta.Substring(barra + 1));
        objeto.transform.SetParent(padre);
        foreach (Type tipo in tipos) objeto.AddComponent(tipo);
    }

    /// <summary>
    /// A component type by its simple name: Unity's, the UI's, the plug-ins' or a script of src/.
    /// </summary>
    static Type Tipo(string nombre)
    {
        Type tipo = typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == nombre && typeof(Component).IsAssignableFrom(t));
        if (tipo == null) throw new ErrorDeOrden("unknown component " + nombre);
        return tipo;
    }

    /// <summary>
    /// As the Inspector does: a public or [SerializeField] field gets the object, or its
    /// component of the field's type.
    /// </summary>
    static void Conectar(string ruta, string campo, string destino)
    {
        foreach (Component c in Buscar(ruta).GetComponents<Component>())
        {
            FieldInfo f = c.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
            f.SetValue(c, Convertir(destino, f.FieldType));
            return;
        }
        throw new ErrorDeOrden("no field " + campo + " on " + ruta);
    }

    static object Convertir(string texto, Type tipo)
    {
        if (tipo == typeof(string)) return texto;
        if (tipo == typeof(GameObject)) return Buscar(texto);
        if (!typeof(Component).IsAssignableFrom(tipo)) return Convert.ChangeType(texto, tipo, CultureInfo.InvariantCulture);
        Component componente = Buscar(texto).GetComponent(tipo);
        if (componente == null) throw new ErrorDeOrden(texto + " has no " + tipo.Name);
        return componente;
    }

    /// <summary>
    /// The user's input: the text of an InputField, the index of a Dropdown, or true/false for a
    /// Toggle.
    /// </summary>
    static void Poner(string ruta, string valor)
    {
        GameObject objeto = Buscar(ruta);
        InputField campo = objeto.GetComponent<InputField>();
        Dropdown lista = objeto.GetComponent<Dropdown>();
        Toggle casilla = objeto.GetComponent<Toggle>();
        if (campo != null) campo.text = valor;
        else if (lista != null) lista.value = int.Parse(valor, CultureInfo.InvariantCulture);
        else if (casilla != null) casilla.isOn = bool.Parse(valor);
        else throw new ErrorDeOrden(ruta + " has no InputField, Dropdown or Toggle");
    }

    /// <summary>
    /// A button press or an Inspector event: the public method of the object's component that has
    /// it, then a frame. Parameters left out take their defaults.
    /// </summary>
    static void Pulsar(string ruta, string metodo, List<string> valores)
    {
        foreach (Component c in Buscar(ruta).GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(mi =>
                mi.Name == metodo && mi.GetParameters().Length >= valores.Count && mi.GetParameters().Count(p => !p.IsOptional) <= valores.Count);
            if (m == null) continue;
            object[] argumentos = m.GetParameters().Select((p, i) => i < valores.Count ? Convertir(valores[i], p.ParameterType) : p.DefaultValue).ToArray();
            try
            {
                m.Invoke(c, argumentos);
            }
            catch (TargetInvocationException e)
            {
                Falla(e.InnerException);
            }
            Engine.Frame();
            return;
        }
        throw new ErrorDeOrden("no method " + metodo + " on " + ruta);
    }

    static void Mostrar(GameObject objeto, int nivel)
    {
        if (!objeto.activeSelf) return;
        Console.WriteLine(new string(' ', 2 * nivel) + objeto.name + string.Concat(objeto.GetComponents<Component>().Select(Estado)));
        for (int i = 0; i < objeto.transform.childCount; i++) Mostrar(objeto.transform.GetChild(i).gameObject, nivel + 1);
    }

    static string Estado(Component c)
    {
        Text texto = c as Text;
        InputField campo = c as InputField;
        Dropdown lista = c as Dropdown;
        Toggle casilla = c as Toggle;
        RawImage imagen = c as RawImage;
        Animator animador = c as Animator;
        if (texto != null) return " Text \"" + texto.text.Replace("\n", "\\n") + "\"";
        if (campo != null) return " InputField \"" + campo.text + "\"";
        if (lista != null) return " Dropdown " + lista.value;
        if (casilla != null) return " Toggle " + casilla.isOn;
        if (imagen != null) return " RawImage " + (imagen.texture == null ? "none" : imagen.texture.name);
        if (animador != null) return " Animator " + animador.currentState;
        return "";
    }
}
