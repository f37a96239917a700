/*
 * Checks each calculation screen the same way: write a field, end its edit, run the calculate
 * handler and read the result texts. Then it runs the print handler and reads what that stored
 * under PlayerPrefs and which report scene it loaded. The stored floats are unrounded, so they are
 * checked with ranges, while the shown counts are whole numbers. The return flags are cleared
 * first so every screen starts from its defaults.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>
/// The calculation screens of ASEV, ASEVL, ADR, ADD, AEB and APR.
/// </summary>
public class MetodosTests : Escena
{
    public MetodosTests()
    {
        AmarresASEV.estasDeVuelta = AmarresASEVL.estasDeVuelta = AmarresADR.estasDeVuelta = false;
        AmarresADD.estasDeVuelta = AmarresAEB.estasDeVuelta = AmarresAPR.estasDeVuelta = false;
    }

    [Fact]
    public void ASEVDaVuelcoDeslizamientoYElMayorYGuardaElInforme()
    {
        AmarresASEV pantalla = Pantalla<AmarresASEV>();
        Escribir("InputAlto", "5");
        pantalla.FinEdicionValorAlto();
        pantalla.CalcularAmarresASEV();

        Assert.EndsWith(" 4 CINTAS", Texto("TextResultadoASEVL"));
        Assert.EndsWith(" 2 CINTAS", Texto("TextResultadoASED"));
        // The recommendation is the larger of the two counts, 4 for overturning against 2 for
        // sliding.
        Assert.Equal("RECOMENDADO: 4 amarres", Texto("TextResultadoAS"));

        pantalla.ImpresionAS();
        // Printing stores the method code AS, the shown result, and the raw values for each case
        // that the report reads back.
        Assert.Equal("AS", PlayerPrefs.GetString("impresion"));
        Assert.Equal("4", PlayerPrefs.GetString("resultadoAS"));
        Assert.Equal(2500f, PlayerPrefs.GetFloat("LC"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("alto"));
        Assert.InRange(PlayerPrefs.GetFloat("asevt1_resultado"), 1.72f, 1.73f);
        Assert.InRange(PlayerPrefs.GetFloat("asevt2_resultado"), 0.91f, 0.92f);
        Assert.InRange(PlayerPrefs.GetFloat("asedt_resultado"), 0.127f, 0.128f);
        Assert.Contains("LoadScene ImpresionAS", Lineas);

        pantalla.Salir();
        Assert.Contains("LoadScene SeleccionAmarres", Lineas);
    }

    [Fact]
    public void ASEVLDaElVuelcoLongitudinal()
    {
        AmarresASEVL pantalla = Pantalla<AmarresASEVL>();
        Escribir("InputAlto", "2");
        pantalla.FinEdicionValorAlto();
        Escribir("InputMasa", "1500");
        pantalla.FinEdicionValorMasa();
        pantalla.CalcularAmarresASEVL();

        Assert.Equal("Evitar vuelco longitudinal : 2 amarres", Texto("TextResultadoASEVL"));
        // ASEVL stores its result as soon as it calculates, before any print.
        Assert.Equal("2", PlayerPrefs.GetString("resultadoAS"));

        pantalla.ImpresionAS();
        Assert.Equal("AS", PlayerPrefs.GetString("impresion"));
        Assert.Contains("LoadScene ImpresionAS", Lineas);
    }

    [Fact]
    public void ElLCDeASEVYASEVLQuedaEntre2Y10VecesElSTF()
    {
        AmarresASEV asev = Pantalla<AmarresASEV>();
        AmarresASEVL asevl = GameObject.Find("Pantalla").AddComponent<AmarresASEVL>();
        // STF 500 bounds LC to between 1000 and 5000: 6000 drops to 5000, 800 rises to 1000 and
        // 3000 is kept. The two screens share this rule but keep separate lc values.
        Escribir("InputSTF", "500");

        Escribir("InputLC", "6000");
        asev.FinEdicionValorLC();
        Assert.Equal("5000", Campo("InputLC"));
        Assert.Equal(5000f, AmarresASEV.lc);
        Escribir("InputLC", "800");
        asevl.FinEdicionValorLC();
        Assert.Equal("1000", Campo("InputLC"));
        Assert.Equal(1000f, AmarresASEVL.lc);
        Escribir("InputLC", "3000");
        asev.FinEdicionValorLC();
        Assert.Equal(3000f, AmarresASEV.lc);
    }

    [Fact]
    public void ADRDaLaFuerzaConYSinBloqueo()
    {
        AmarresADR pantalla = Pantalla<AmarresADR>();
        Elegir("DropboxTipoCarga", 4);
        pantalla.CambioValorTipoCarga();
        pantalla.CalcularAmarresADR();

        // Load type 4 picks the ADR_04 image and the three forces shown below.
        Assert.Equal("ADR_04", Textura("ImageAmarre"));
        Assert.Equal("Con bloqueo longitudinal: 121 daN*", Texto("TextResultado"));
        Assert.Equal("Con bloqueo transversal: 345 daN*", Texto("TextResultadoLong"));
        Assert.Equal("Sin bloqueo: 493 daN*", Texto("TextResultadoSin"));
    }

    [Fact]
    public void LosResultadosNegativosQuedanEnCero()
    {
        AmarresADR adr = Pantalla<AmarresADR>();
        Escribir("InputRozamiento", "0.7");
        adr.FinEdicionValorRozamiento();
        adr.CalcularAmarresADR();
        // Friction 0.7 makes the longitudinal force negative, which is shown as 0, while the
        // transverse force stays positive at 162.
        Assert.Equal("Con bloqueo longitudinal: 0 daN*", Texto("TextResultado"));
        Assert.Equal("Con bloqueo transversal: 162 daN*", Texto("TextResultadoLong"));

        AmarresASEV asev = GameObject.Find("Pantalla").AddComponent<AmarresASEV>();
        // One frame lets the added ASEV screen start before its handlers run.
        Engine.Frame();
        Escribir("InputRozamiento", "0.9");
        asev.FinEdicionValorRozamiento();
        asev.CalcularAmarresASEV();
        Assert.EndsWith(" 0 CINTAS", Texto("TextResultadoASEVL"));
        Assert.EndsWith(" 0 CINTAS", Texto("TextResultadoASED"));
        Assert.Equal("RECOMENDADO: 0 amarres", Texto("TextResultadoAS"));
    }

    [Fact]
    public void ADDDaLaCapacidadYGuardaAlMenos2000()
    {
        AmarresADD pantalla = Pantalla<AmarresADD>();
        pantalla.CalcularAmarresADD();

        // The default mass gives a capacity of about 523 per lashing, yet the stored result is
        // 2000, the lowest value the screen ever stores.
        Assert.Equal("PRECISARÁ 4 TRINCAS DE UNA LC DE 523 (daN)*", Texto("TextResultado"));
        Assert.Equal("2000", PlayerPrefs.GetString("resultadoADD"));

        pantalla.ImpresionADD();
        Assert.Equal("ADD", PlayerPrefs.GetString("impresion"));
        Assert.InRange(PlayerPrefs.GetFloat("add_resultado"), 522f, 523f);
        Assert.Contains("LoadScene ImpresionADD", Lineas);
    }

    [Fact]
    public void ADDGuardaLaCapacidadCuandoPasaDe2000()
    {
        AmarresADD pantalla = Pantalla<AmarresADD>();
        Escribir("InputMasa", "5000");
        pantalla.FinEdicionValorMasa();
        pantalla.CalcularAmarresADD();

        // Mass 5000 lifts the capacity to about 2613, above 2000, so that capacity is stored
        // itself.
        Assert.Equal("PRECISARÁ 4 TRINCAS DE UNA LC DE 2613 (daN)*", Texto("TextResultado"));
        // The string is parsed with the invariant culture so the check does not depend on the
        // decimal mark of the machine running it.
        Assert.InRange(float.Parse(PlayerPrefs.GetString("resultadoADD"), CultureInfo.InvariantCulture), 2612f, 2613f);
    }

    [Fact]
    public void AEBDaLosParesDeAmarres()
    {
        AmarresAEB pantalla = Pantalla<AmarresAEB>();
        Escribir("InputMasa", "30000");
        pantalla.FinEdicionValorMasa();
        pantalla.CalcularAmarresAEB();

        // The raw value of about 1.08 stored below is shown as 2 pairs, the next whole number.
        Assert.Equal("PARES DE AMARRES NECESARIOS: 2 PARES", Texto("TextResultado"));

        pantalla.ImpresionAEB();
        Assert.Equal("AEB", PlayerPrefs.GetString("impresion"));
        Assert.Equal("2", PlayerPrefs.GetString("resultadoAEB"));
        Assert.InRange(PlayerPrefs.GetFloat("resultadoAEB_valor"), 1.08f, 1.09f);
        Assert.Equal(30000f, PlayerPrefs.GetFloat("masaAEB"));
        Assert.Contains("LoadScene ImpresionAEB", Lineas);
    }

    [Fact]
    public void APRDaLosParesDeCintas()
    {
        AmarresAPR pantalla = Pantalla<AmarresAPR>();
        Escribir("InputMasa", "10000");
        pantalla.FinEdicionValorMasa();
        pantalla.CalcularAmarresAPR();

        // The raw value of about 5.78 stored below rounds up to the 6 pairs shown.
        Assert.Equal("PARES DE CINTAS NECESARIAS: 6 PARES.", Texto("TextResultado"));

        pantalla.ImpresionAPR();
        Assert.Equal("APR", PlayerPrefs.GetString("impresion"));
        // The stored LC is the default 2500, since only the mass was changed.
        Assert.Equal(2500f, PlayerPrefs.GetFloat("LCAmarreAPR"));
        Assert.InRange(PlayerPrefs.GetFloat("resultadoAPR_valor"), 5.78f, 5.79f);
        Assert.Contains("LoadScene ImpresionAPR", Lineas);
    }
}
