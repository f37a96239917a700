/*
 * Runs each method's print handler, which stores its values under PlayerPrefs and loads its report
 * scene, then builds that report by hand and checks what it writes. The report picks its texts
 * from the stored method and writes a capture under the persistent-data folder. It shows the share
 * and close buttons two seconds later. On close it loads the method's screen with that screen's
 * return flag set, so the screen restores what was typed. One test calls the field-saving
 * ImpresionCalculos helper directly.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The calculation report: each method's screen stores its values and opens the report, which
/// fills its texts, captures the screen and shares it.
/// </summary>
public class InformeTests : Escena
{
    public InformeTests()
    {
        // The flags are static, and a true one would make the screens below start with restored
        // values, so they are cleared here.
        AmarresASEV.estasDeVuelta = AmarresASEVL.estasDeVuelta = false;
        AmarresADD.estasDeVuelta = AmarresAEB.estasDeVuelta = AmarresAPR.estasDeVuelta = false;
    }

    /// <summary>
    /// The report scene, with its buttons hidden until the capture is taken.
    /// </summary>
    static ImpresionCalculosFinal Informe()
    {
        Engine.Frame();
        ImpresionCalculosFinal informe = Crear<ImpresionCalculosFinal>("Impresion");
        informe.datosIntroducidos = Crear<Text>("DatosIntroducidos");
        informe.despliegue = Crear<Text>("Despliegue");
        informe.resultado = Crear<Text>("Resultado");
        // This is the prefix the report adds its result to; with no stored method it stays as it
        // is.
        informe.resultado.text = "RESULTADO: ";
        informe.compartir = Crear<Button>("Compartir");
        informe.cerrar = Crear<Button>("Cerrar");
        // Both buttons start hidden, as in the report scene, so the test can watch the report
        // reveal them.
        informe.compartir.gameObject.SetActive(false);
        informe.cerrar.gameObject.SetActive(false);
        Engine.Frame();
        return informe;
    }

    [Fact]
    public void ElInformeAEBSeRellenaCapturaCompartePorYVuelveConLosDatos()
    {
        AmarresAEB pantalla = Pantalla<AmarresAEB>();
        Escribir("InputMasa", "30000");
        pantalla.FinEdicionValorMasa();
        pantalla.ImpresionAEB();
        ImpresionCalculosFinal informe = Informe();

        Assert.Contains("m = masa(kg) = 30000\n", informe.datosIntroducidos.text);
        Assert.Contains("FR (daN) = LC (daN) * 10 = 50000\n", informe.datosIntroducidos.text);
        Assert.StartsWith("DESPLIEGUE DE LA FÓRMULA:", informe.despliegue.text);
        // The 2 is the pairs count the AEB screen gives for 30000 kg.
        Assert.Equal("RESULTADO: 2", informe.resultado.text);
        string captura = Path.Combine(Application.persistentDataPath, "impresionAEB.png");
        Assert.True(File.Exists(captura));
        Assert.Contains("CaptureScreenshot " + captura, Lineas);

        // After 1 second the buttons are still hidden; after 2 seconds they are shown.
        Engine.Frame(1);
        Assert.False(informe.compartir.gameObject.activeSelf);
        Engine.Frame(1);
        Assert.True(informe.compartir.gameObject.activeSelf);
        Assert.True(informe.cerrar.gameObject.activeSelf);

        informe.CompartirCalculo();
        // The shared file is the capture written at start-up, 68 bytes here.
        Assert.Contains("Share " + captura + " (68 bytes)", Lineas);

        informe.Cerrar();
        Assert.Contains("LoadScene ScreenAEB_GV", Lineas);
        Engine.Frame();
        // Building the screen again after the close shows the mass restored through the report's
        // return.
        Pantalla<AmarresAEB>();
        Assert.Equal("30000", Campo("InputMasa"));
    }

    [Fact]
    public void ElInformeADDMuestraElResultadoRecomendadoEnDaN()
    {
        Pantalla<AmarresADD>().ImpresionADD();
        ImpresionCalculosFinal informe = Informe();

        Assert.Contains("m = masa(kg) = 1000\n", informe.datosIntroducidos.text);
        Assert.Contains("β = 70\n", informe.datosIntroducidos.text);
        // The ADD report shows the stored recommended value, 2000 daN for the default mass, not
        // the capacity per lashing.
        Assert.Equal("RESULTADO: 2000 daN", informe.resultado.text);

        informe.Cerrar();
        Assert.True(AmarresADD.estasDeVuelta);
        Assert.Contains("LoadScene ScreenADD_GV", Lineas);
    }

    [Fact]
    public void ElInformeAPRMuestraElLCYLosPares()
    {
        Pantalla<AmarresAPR>().ImpresionAPR();
        ImpresionCalculosFinal informe = Informe();

        Assert.Contains("LC(daN) = 2500\n", informe.datosIntroducidos.text);
        Assert.Contains("β = 25\n", informe.datosIntroducidos.text);
        Assert.Equal("RESULTADO: 1", informe.resultado.text);

        informe.Cerrar();
        Assert.True(AmarresAPR.estasDeVuelta);
        Assert.Contains("LoadScene ScreenAPR_GV", Lineas);
    }

    [Fact]
    public void ElInformeASMuestraElSTFYElLCEscritosEnASEVL()
    {
        AmarresASEVL pantalla = Pantalla<AmarresASEVL>();
        Escribir("InputSTF", "400");
        pantalla.FinEdicionValorSTF();
        Escribir("InputLC", "1500");
        pantalla.FinEdicionValorLC();
        Escribir("InputAlto", "2");
        pantalla.FinEdicionValorAlto();
        pantalla.ImpresionAS();
        ImpresionCalculosFinal informe = Informe();

        // STF 400 and LC 1500 daN appear multiplied by 10, in newtons.
        Assert.Contains("STF(daN) * 10 = 4000 N \n", informe.datosIntroducidos.text);
        Assert.Contains("LC(daN) * 10 = 15000 N \n", informe.datosIntroducidos.text);
        Assert.Contains("Alto(m) = 2/ Ancho(m) = 1/ Largo(m) = 1", informe.datosIntroducidos.text);
        Assert.Equal("RESULTADO: 1", informe.resultado.text);

        informe.Cerrar();
        // The ASEVL report returns to the AS screen, so the flag it sets is ASEV's.
        Assert.True(AmarresASEV.estasDeVuelta);
        Assert.Contains("LoadScene ScreenAS_GV", Lineas);
    }

    [Fact]
    public void SinMetodoGuardadoElInformeNoSeRellenaNiSeCierra()
    {
        ImpresionCalculosFinal informe = Informe();

        Assert.Equal("RESULTADO: ", informe.resultado.text);
        // With no stored method the capture still goes to impresion.png. Closing loads no scene,
        // and the close button stays hidden even after 2 seconds.
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "impresion.png")));
        informe.Cerrar();
        Engine.Frame(2);
        Assert.DoesNotContain(Lineas, l => l.StartsWith("LoadScene"));
        Assert.False(informe.cerrar.gameObject.activeSelf);
    }

    [Fact]
    public void ImpresionAEBGuardaLosTextosDeLosCampos()
    {
        ImpresionCalculos impresion = Crear<ImpresionCalculos>("Impresion");
        impresion.rozamiento = Crear<InputField>("Rozamiento");
        impresion.masa = Crear<InputField>("Masa");
        impresion.anguloA1 = Crear<InputField>("AnguloA1");
        impresion.anguloA2 = Crear<InputField>("AnguloA2");
        impresion.LCAmarre = Crear<InputField>("LCAmarre");
        Engine.Frame();
        impresion.rozamiento.text = "0.3";
        impresion.masa.text = "1200";
        impresion.anguloA1.text = "60";
        impresion.anguloA2.text = "20";
        impresion.LCAmarre.text = "4000";

        // ImpresionAEB copies each field's text as it is, without parsing, under its own key.
        impresion.ImpresionAEB();

        Assert.Equal("0.3", PlayerPrefs.GetString("rozamientoAEB"));
        Assert.Equal("1200", PlayerPrefs.GetString("masaAEB"));
        Assert.Equal("60", PlayerPrefs.GetString("anguloA1AEB"));
        Assert.Equal("20", PlayerPrefs.GetString("anguloa2AEB"));
        Assert.Equal("4000", PlayerPrefs.GetString("LCAmarreAEB"));
    }
}
