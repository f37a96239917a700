using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean scene and its own persistentDataPath, and captures what the
/// scripts and the stand-in print. The helpers build the objects that a scene would hold.
/// </summary>
public abstract class Escena : IDisposable
{
    static readonly string[] Campos = { "InputRozamiento", "InputMasa", "InputAngulo", "InputAnguloB", "InputAngulob", "InputSTF", "InputLC", "InputLargo", "InputAlto", "InputAncho" };
    static readonly string[] Textos = { "TextResultado", "TextResultadoLong", "TextResultadoSin", "TextResultadoASEVL", "TextResultadoASED", "TextResultadoAS" };
    readonly TextWriter consola = Console.Out;
    readonly StringWriter salida = new StringWriter();

    protected Escena()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(salida);
        SceneManager.LoadScene("Prueba");
        Engine.Frame();
        Limpiar();
    }

    public void Dispose()
    {
        Console.SetOut(consola);
    }

    /// <summary>
    /// The lines printed since the test began, or since the last Limpiar.
    /// </summary>
    protected string[] Lineas { get { return salida.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); } }

    protected void Limpiar()
    {
        salida.GetStringBuilder().Clear();
    }

    /// <summary>
    /// A calculation screen: every field, dropdown, image and result text that the Amarres*
    /// scripts look up, and the script itself, with each dropdown calling its change handler as
    /// the scene wires it; then the first frame, which runs its Start.
    /// </summary>
    protected static T Pantalla<T>() where T : MonoBehaviour
    {
        foreach (string nombre in Campos) new GameObject(nombre).AddComponent<InputField>();
        Dropdown superficie = new GameObject("DropboxSuperficie").AddComponent<Dropdown>();
        Dropdown tipoCarga = new GameObject("DropboxTipoCarga").AddComponent<Dropdown>();
        new GameObject("ImageAmarre").AddComponent<RawImage>();
        foreach (string nombre in Textos) new GameObject(nombre).AddComponent<Text>();
        T pantalla = new GameObject("Pantalla").AddComponent<T>();
        superficie.onValueChanged.AddListener(i => typeof(T).GetMethod("CambioValorSuperficie").Invoke(pantalla, null));
        tipoCarga.onValueChanged.AddListener(i => typeof(T).GetMethod("CambioValorTipoCarga").Invoke(pantalla, null));
        Engine.Frame();
        return pantalla;
    }

    protected static T Crear<T>(string nombre) where T : Component
    {
        return new GameObject(nombre).AddComponent<T>();
    }

    protected static string Campo(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<InputField>().text;
    }

    protected static void Escribir(string nombre, string texto)
    {
        GameObject.Find(nombre).GetComponent<InputField>().text = texto;
    }

    protected static void Elegir(string nombre, int indice)
    {
        GameObject.Find(nombre).GetComponent<Dropdown>().value = indice;
    }

    protected static string Texto(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<Text>().text;
    }

    protected static string Textura(string nombre)
    {
        Texture textura = GameObject.Find(nombre).GetComponent<RawImage>().texture;
        return textura == null ? null : textura.name;
    }
}
