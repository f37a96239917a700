/*
 * Drives the ASED screen the way a user would. Each test gets the screen from Pantalla, sets
 * dropdowns and fields with Elegir and Escribir, then calls the matching change or end-edit
 * handler, because the screen reads a control only when its handler runs. Results are read back
 * from the scene's fields, texts and image, and from the static values the screens share. Other
 * screens are added to the same object where a rule must hold for all of them, such as the
 * fallback for a bad field and the parse under a comma culture.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The ASED screen, and the rules that every calculation screen shares.
/// </summary>
public class AmarresTests : Escena
{
    public AmarresTests()
    {
        // The return flags are static, so they outlive each test. A true flag makes a screen
        // restore stored values instead of its defaults, which would break the defaults these
        // tests expect.
        Amarres.estasDeVuelta = AmarresASEV.estasDeVuelta = AmarresASEVL.estasDeVuelta = AmarresADR.estasDeVuelta = false;
        AmarresADD.estasDeVuelta = AmarresAEB.estasDeVuelta = AmarresAPR.estasDeVuelta = false;
    }

    [Fact]
    public void CalcularASEDConLaSuperficieYLaMasaElegidas()
    {
        Amarres pantalla = Pantalla<Amarres>();
        // These are the untouched defaults, and the two-lashing result in the next test comes from
        // them.
        Assert.Equal("0.45", Campo("InputRozamiento"));
        Assert.Equal("500", Campo("InputSTF"));

        Elegir("DropboxSuperficie", 8);
        pantalla.CambioValorSuperficie();
        Elegir("DropboxTipoCarga", 3);
        pantalla.CambioValorTipoCarga();
        Escribir("InputMasa", "2500");
        pantalla.FinEdicionValorMasa();
        pantalla.CalcularAmarresASED();

        // Surface 8 replaces the friction with its table value 0.15. The 15 lashings come from
        // that friction together with load type 3 and mass 2500.
        Assert.Equal("0.15", Campo("InputRozamiento"));
        Assert.Equal("ASED_03", Textura("ImageAmarre"));
        Assert.Equal("Resultado: 15 amarres", Texto("TextResultado"));
    }

    [Fact]
    public void LosValoresPorDefectoDanDosAmarres()
    {
        Pantalla<Amarres>().CalcularAmarresASED();

        Assert.Equal("Resultado: 2 amarres", Texto("TextResultado"));
    }

    [Fact]
    public void LaTablaDeSuperficiesDaElRozamientoYSoloADDDifiereEnEl13()
    {
        float[] tabla = { 0.45f, 0.4f, 0.3f, 0.3f, 0.3f, 0.25f, 0.2f, 0.2f, 0.15f, 0.15f, 0.45f, 0.3f, 0.2f, 0.55f, 0.6f, 0.8f };
        Amarres ased = Pantalla<Amarres>();
        AmarresADD add = GameObject.Find("Pantalla").AddComponent<AmarresADD>();
        for (int i = 0; i < tabla.Length; i++)
        {
            Elegir("DropboxSuperficie", i);
            ased.CambioValorSuperficie();
            add.CambioValorSuperficie();
            Assert.Equal(tabla[i], Amarres.rozamiento);
            // Index 13 is the only entry where ADD's table differs: it gives 0.7 where the other
            // screens give 0.55.
            Assert.Equal(i == 13 ? 0.7f : tabla[i], AmarresADD.rozamiento);
        }
        Assert.Equal("0.8", Campo("InputRozamiento"));

        // An index outside the table keeps the last friction, and an unknown load type the icon.
        Elegir("DropboxSuperficie", 16);
        ased.CambioValorSuperficie();
        Elegir("DropboxTipoCarga", 7);
        ased.CambioValorTipoCarga();
        Elegir("DropboxTipoCarga", 8);
        ased.CambioValorTipoCarga();
        // Index 15 left 0.8 and type 7 set ASED_07, so these are the values the out-of-range
        // choices must keep.
        Assert.Equal(0.8f, Amarres.rozamiento);
        Assert.Equal("ASED_07", Textura("ImageAmarre"));
    }

    [Fact]
    public void LosAngulosQuedanEntre0Y90YUnCeroSeCalculaComo01()
    {
        Amarres pantalla = Pantalla<Amarres>();
        Escribir("InputAngulo", "120");
        pantalla.FinEdicionValorAngulo();
        // 120 is clamped to the upper bound 90 and -5 to the lower bound 0, and each field is
        // rewritten with the clamped value.
        Assert.Equal(90f, Amarres.angulo);
        Assert.Equal("90", Campo("InputAngulo"));
        Escribir("InputAnguloB", "-5");
        pantalla.FinEdicionValorAnguloB();
        Assert.Equal(0f, Amarres.angulob);
        Assert.Equal("0", Campo("InputAnguloB"));

        Escribir("InputAngulo", "0");
        pantalla.FinEdicionValorAngulo();
        pantalla.CalcularAmarresASED();
        // A zero angle is stored as 0.1 once the calculation runs, while the field still shows the
        // 0 that was typed.
        Assert.Equal(0.1f, Amarres.angulo);
        Assert.Equal("0", Campo("InputAngulo"));
    }

    [Fact]
    public void UnRozamientoDe08OMasNoPideAmarres()
    {
        Amarres pantalla = Pantalla<Amarres>();
        Escribir("InputRozamiento", "0.9");
        pantalla.FinEdicionValorRozamiento();
        pantalla.CalcularAmarresASED();

        // Friction 0.9 is above the 0.8 limit, so the screen asks for no lashings at all.
        Assert.Equal("Resultado: 0 amarres", Texto("TextResultado"));
    }

    [Fact]
    public void UnCampoVacioONoNumericoVuelveAMostrarElValorEnUso()
    {
        Amarres pantalla = Pantalla<Amarres>();
        AmarresAPR apr = GameObject.Find("Pantalla").AddComponent<AmarresAPR>();
        AmarresASEV asev = GameObject.Find("Pantalla").AddComponent<AmarresASEV>();
        // One frame lets the two added screens run their start-up before their handlers are
        // called.
        Engine.Frame();

        Escribir("InputMasa", "mil");
        pantalla.FinEdicionValorMasa();
        // "mil" is not a number, so the mass in use, 1000, stays and is written back to the field.
        // An empty field does the same with friction 0.45 and LC 2500.
        Assert.Equal(1000f, Amarres.masa);
        Assert.Equal("1000", Campo("InputMasa"));
        Escribir("InputRozamiento", "");
        apr.FinEdicionValorRozamiento();
        Assert.Equal(0.45f, AmarresAPR.rozamiento);
        Assert.Equal("0.45", Campo("InputRozamiento"));
        Escribir("InputLC", "");
        asev.FinEdicionValorLC();
        Assert.Equal(2500f, AmarresASEV.lc);
        Assert.Equal("2500", Campo("InputLC"));
    }

    /// <summary>
    /// On a device whose decimal mark is a comma, the default friction that each screen shows
    /// reads back as 0.45 when the edit ends.
    /// </summary>
    [Fact]
    public void ElRozamientoPorDefectoSeLeeConLaComaDelDispositivo()
    {
        // The current culture is kept here and put back in finally, so a failing assertion cannot
        // leave the comma culture in place for later tests.
        CultureInfo cultura = CultureInfo.CurrentCulture;
        CultureInfo coma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        // In this culture a dot is the group mark, so parsing "0.45" in it yields 45 rather than
        // 0.45.
        coma.NumberFormat.NumberDecimalSeparator = ",";
        coma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = coma;
        try
        {
            var casos = new (Action terminar, Func<float> rozamiento)[]
            {
                (() => Pantalla<Amarres>().FinEdicionValorRozamiento(), () => Amarres.rozamiento),
                (() => Pantalla<AmarresASEV>().FinEdicionValorRozamiento(), () => AmarresASEV.rozamiento),
                (() => Pantalla<AmarresASEVL>().FinEdicionValorRozamiento(), () => AmarresASEVL.rozamiento),
                (() => Pantalla<AmarresADR>().FinEdicionValorRozamiento(), () => AmarresADR.rozamiento),
                (() => Pantalla<AmarresADD>().FinEdicionValorRozamiento(), () => AmarresADD.rozamiento),
                (() => Pantalla<AmarresAEB>().FinEdicionValorRozamiento(), () => AmarresAEB.rozamiento),
                (() => Pantalla<AmarresAPR>().FinEdicionValorRozamiento(), () => AmarresAPR.rozamiento),
            };
            foreach (var caso in casos)
            {
                // Ending the edit without typing makes each screen parse the default friction it
                // placed in the field itself.
                caso.terminar();
                Assert.Equal(0.45f, caso.rozamiento());
                // Loading another scene and running a frame clears the screen, so the next case
                // builds its own.
                SceneManager.LoadScene("Otra");
                Engine.Frame();
            }
        }
        finally
        {
            CultureInfo.CurrentCulture = cultura;
        }
    }
}
