using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AmarresTests
{
    [Fact]
    public void CalcularASEDConLosValoresPorDefecto()
    {
        Amarres.estasDeVuelta = false;
        foreach (string nombre in new[] { "InputRozamiento", "InputMasa", "InputAngulo", "InputAnguloB", "InputSTF" })
            new GameObject(nombre).AddComponent<InputField>();
        new GameObject("DropboxSuperficie").AddComponent<Dropdown>();
        new GameObject("DropboxTipoCarga").AddComponent<Dropdown>();
        new GameObject("ImageAmarre").AddComponent<RawImage>();
        Text resultado = new GameObject("TextResultado").AddComponent<Text>();
        Amarres pantalla = new GameObject("ScreenASED").AddComponent<Amarres>();
        Engine.Frame();

        pantalla.CalcularAmarresASED();

        Assert.Equal("Resultado: 2 amarres", resultado.text);
    }
}
