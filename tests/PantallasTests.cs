/*
 * Covers the screens that only move between scenes or open links, plus the small utilities. Each
 * test creates the component with Crear, calls its handlers and compares the recorded scene loads,
 * link openings and quits, in order, with the expected list. The static AmarresMenu.pantalla and
 * each screen's static values tie the menus, help, instruction and sheet screens together. The
 * menu stores which method is open, and the other screens read it to choose their image and the
 * scene to go back to, setting that screen's return flag so it restores its values.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menus, the help, instruction and sheet screens, and the small screens and utilities.
/// </summary>
public class PantallasTests : Escena
{
    [Fact]
    public void ElPrimerArranqueVaAStartNuevaYLuegoAlMenu()
    {
        // With nomostrar unset, the first start goes to StartNueva; once it is 1, the start goes
        // straight to the menu.
        Crear<InicioVacio>("Inicio");
        Engine.Frame();
        Assert.Contains("LoadScene StartNueva", Lineas);

        PlayerPrefs.SetInt("nomostrar", 1);
        Crear<InicioVacio>("Inicio");
        Engine.Frame();
        Assert.Contains("LoadScene MenuPrincipal", Lineas);
    }

    [Fact]
    public void StartNuevaRecuerdaNoMostrarYAbreElMenu()
    {
        PlayerPrefs.SetInt("nomostrar", 1);
        StartNueva inicio = Crear<StartNueva>("StartNueva");
        inicio.toggle = Crear<Toggle>("Toggle");
        Engine.Frame();
        // The toggle starts from the stored nomostrar value.
        Assert.True(inicio.toggle.isOn);

        inicio.toggle.isOn = false;
        // Unchecking writes 0, so the next start goes to StartNueva again.
        inicio.CheckToggle();
        inicio.AbrirMenuPrincipal();
        Assert.Equal(0, PlayerPrefs.GetInt("nomostrar"));
        Assert.Contains("LoadScene MenuPrincipal", Lineas);
        inicio.CerrarAplicacion();
        Assert.Contains("Quit", Lineas);
    }

    [Fact]
    public void ElMenuPrincipalAbreCadaOpcion()
    {
        MenuPrincipal menu = Crear<MenuPrincipal>("Menu");
        menu.OpcionCalculo();
        menu.OpcionAvisoLegalVasco();
        menu.OpcionGuia();
        menu.OpcionFichas();
        menu.CerrarAplicacion();

        // Every call records one line, in call order.
        Assert.Equal(new[] { "LoadScene SeleccionAmarres", "LoadScene PDF_AvisoLegal", "LoadScene PDF_GuiaVasca", "LoadScene BusquedaFichas", "Quit", "" }, Lineas);
    }

    [Fact]
    public void ElMenuDeAmarresGuardaLaPantallaYLaAbre()
    {
        AmarresMenu menu = Crear<AmarresMenu>("Menu");
        // Each entry pairs an opener with the code it stores in AmarresMenu.pantalla and the scene
        // it loads. Some codes differ from the method name, such as AS_GV for ASEV.
        var pantallas = new (Action abrir, string codigo, string escena)[]
        {
            (menu.AbrirPantallaASED, "ASED", "ScreenASED"), (menu.AbrirPantallaASEV, "AS_GV", "ScreenAS_GV"),
            (menu.AbrirPantallaASEVL, "ASEVL", "ScreenASEVL"), (menu.AbrirPantallaADR, "ADR", "ScreenADR"),
            (menu.AbrirPantallaADD, "ADD_GV", "ScreenADD_GV"), (menu.AbrirPantallaAEB, "AEB_GV", "ScreenAEB_GV"),
            (menu.AbrirPantallaAPR, "APR_GV", "ScreenAPR_GV"), (menu.AbrirPantallaBloqueo, "BLQ", "PDF_Bloqueo"),
            (menu.VolverMenuPrincipal, "Menu", "MenuPrincipal"),
        };
        foreach (var p in pantallas)
        {
            p.abrir();
            Assert.Equal(p.codigo, AmarresMenu.pantalla);
            // Length - 2 skips the trailing empty entry to reach the line just recorded.
            Assert.Equal("LoadScene " + p.escena, Lineas[Lineas.Length - 2]);
        }
        menu.CerrarAplicacion();
        menu.AbrirFormacion();
        // Closing from this menu returns to the main menu instead of quitting, and the training
        // link opens after it.
        Assert.Equal(new[] { "LoadScene MenuPrincipal", "OpenURL http://www.training-site.example/cursos/", "" }, Lineas[^3..]);
    }

    [Fact]
    public void LaAyudaVuelveALaPantallaQueRestauraLosDatos()
    {
        // Cleared so the first visit starts from the defaults.
        Amarres.estasDeVuelta = false;
        Crear<AmarresMenu>("Menu").AbrirPantallaASED();
        Engine.Frame();
        Amarres pantalla = Pantalla<Amarres>();
        Escribir("InputMasa", "2500");
        pantalla.FinEdicionValorMasa();
        pantalla.AbrirAyudaMasa();
        Engine.Frame();

        // The help returns to the scene named by the code that AbrirPantallaASED stored.
        Crear<Ayuda>("Ayuda").CerrarPantalla();
        Assert.Contains("LoadScene ScreenASED", Lineas);
        Engine.Frame();
        Pantalla<Amarres>();
        // Both the typed mass and the untouched default friction come back after the round trip.
        Assert.Equal("2500", Campo("InputMasa"));
        Assert.Equal("0.45", Campo("InputRozamiento"));
    }

    [Fact]
    public void CadaAyudaMarcaLaVueltaDeSuPantalla()
    {
        // With ADR as the open method, every help type returns to ScreenADR, yet each one sets the
        // return flag of its own screen.
        AmarresMenu.pantalla = "ADR";
        var ayudas = new (Action cerrar, Func<bool> deVuelta)[]
        {
            (Crear<AyudaADD>("A").CerrarPantalla, () => AmarresADD.estasDeVuelta), (Crear<AyudaADR>("A").CerrarPantalla, () => AmarresADR.estasDeVuelta),
            (Crear<AyudaAEB>("A").CerrarPantalla, () => AmarresAEB.estasDeVuelta), (Crear<AyudaAPR>("A").CerrarPantalla, () => AmarresAPR.estasDeVuelta),
            (Crear<AyudaASEV>("A").CerrarPantalla, () => AmarresASEV.estasDeVuelta), (Crear<AyudaASEVL>("A").CerrarPantalla, () => AmarresASEVL.estasDeVuelta),
        };
        foreach (var a in ayudas)
        {
            // All flags are cleared before each close so that a flag left by an earlier entry
            // cannot satisfy the check.
            AmarresADD.estasDeVuelta = AmarresADR.estasDeVuelta = AmarresAEB.estasDeVuelta = false;
            AmarresAPR.estasDeVuelta = AmarresASEV.estasDeVuelta = AmarresASEVL.estasDeVuelta = false;
            a.cerrar();
            Assert.True(a.deVuelta());
            Assert.Equal("LoadScene ScreenADR", Lineas[Lineas.Length - 2]);
        }
    }

    /// <summary>
    /// Restoring the surface must not put its table friction over the one the user typed.
    /// </summary>
    [Fact]
    public void CadaPantallaRestauraSusDatosAlVolver()
    {
        Amarres.masa = AmarresASEV.masa = AmarresASEVL.masa = AmarresADR.masa = 1234;
        AmarresADD.masa = AmarresAEB.masa = AmarresAPR.masa = 1234;
        // Friction 0.5 differs from the table value of surface 13, which is 0.55, or 0.7 for ADD.
        // A field showing 0.5 therefore shows that restoring the surface did not overwrite the
        // typed friction.
        Amarres.rozamiento = AmarresASEV.rozamiento = AmarresASEVL.rozamiento = AmarresADR.rozamiento = 0.5f;
        AmarresADD.rozamiento = AmarresAEB.rozamiento = AmarresAPR.rozamiento = 0.5f;
        Amarres.seleccionSuperficie = AmarresASEV.seleccionSuperficie = AmarresASEVL.seleccionSuperficie = AmarresADR.seleccionSuperficie = 13;
        AmarresADD.seleccionSuperficie = AmarresAEB.seleccionSuperficie = AmarresAPR.seleccionSuperficie = 13;
        Amarres.estasDeVuelta = AmarresASEV.estasDeVuelta = AmarresASEVL.estasDeVuelta = AmarresADR.estasDeVuelta = true;
        AmarresADD.estasDeVuelta = AmarresAEB.estasDeVuelta = AmarresAPR.estasDeVuelta = true;
        foreach (Func<MonoBehaviour> pantalla in new Func<MonoBehaviour>[] { Pantalla<Amarres>, Pantalla<AmarresASEV>, Pantalla<AmarresASEVL>, Pantalla<AmarresADR>, Pantalla<AmarresADD>, Pantalla<AmarresAEB>, Pantalla<AmarresAPR> })
        {
            pantalla();
            Assert.Equal("1234", Campo("InputMasa"));
            Assert.Equal("0.5", Campo("InputRozamiento"));
            // A new scene and a frame let the next screen be built from scratch.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Otra");
            Engine.Frame();
        }
    }

    [Fact]
    public void LaInstruccionMuestraLaImagenDelTipoDeCargaYVuelve()
    {
        AmarresADD.estasDeVuelta = false;
        Crear<AmarresMenu>("Menu").AbrirPantallaADD();
        Engine.Frame();
        AmarresADD pantalla = Pantalla<AmarresADD>();
        // Load type 3 is what makes the instruction screen show micro_ADD_03.
        Elegir("DropboxTipoCarga", 3);
        pantalla.CambioValorTipoCarga();
        pantalla.AbrirPantallaInstruccion();
        Engine.Frame();

        Crear<RawImage>("RawImage");
        AyudaInstruccionADD instruccion = Crear<AyudaInstruccionADD>("Instruccion");
        Engine.Frame();
        Assert.Equal("micro_ADD_03", Textura("RawImage"));

        instruccion.CerrarPantalla();
        Assert.True(AmarresADD.estasDeVuelta);
        Assert.Contains("LoadScene ScreenADD_GV", Lineas);
    }

    /// <summary>
    /// The texture that a sheet or instruction screen shows after the menu opened a method.
    /// </summary>
    static string ImagenTras(Action abrir, Type pantalla)
    {
        // The menu call stores the method first, and the frame lets its scene load before the
        // image screen that reads it is built.
        abrir();
        Engine.Frame();
        GameObject imagen = new GameObject("RawImage");
        imagen.AddComponent<RawImage>();
        // The screen is added after the RawImage on the same object, so the image it fills is its
        // own.
        imagen.AddComponent(pantalla);
        Engine.Frame();
        return Textura("RawImage");
    }

    /// <summary>
    /// The image that each instruction screen shows for load type 3, after the menu opened its
    /// method; ASEV and ASEVL reuse the ASED images, shifted from type 3 on.
    /// </summary>
    [Fact]
    public void CadaInstruccionSigueALaPantallaQueAbrioElMenu()
    {
        AmarresMenu menu = Crear<AmarresMenu>("Menu");
        // Every screen is set to load type 3, so any difference comes from each instruction
        // screen's own mapping.
        Amarres.seleccionTipoCarga = AmarresASEV.seleccionTipoCarga = AmarresASEVL.seleccionTipoCarga = 3;
        AmarresADR.seleccionTipoCarga = AmarresAEB.seleccionTipoCarga = AmarresAPR.seleccionTipoCarga = 3;
        var casos = new (Action abrir, Type instruccion, string imagen)[]
        {
            (menu.AbrirPantallaASED, typeof(AyudaInstruccion), "micro_ASED_03"), (menu.AbrirPantallaASEV, typeof(AyudaInstruccionASEV), "micro_ASED_04"),
            (menu.AbrirPantallaASEVL, typeof(AyudaInstruccionASEVL), "micro_ASED_04"), (menu.AbrirPantallaADR, typeof(AyudaInstruccionADR), "micro_ADR_03"),
            (menu.AbrirPantallaAEB, typeof(AyudaInstruccionAEB), "micro_AEB_03"), (menu.AbrirPantallaAPR, typeof(AyudaInstruccionAPR), "micro_APR_03"),
        };
        foreach (var caso in casos) Assert.Equal(caso.imagen, ImagenTras(caso.abrir, caso.instruccion));
    }

    [Fact]
    public void LaFichaTecnicaMuestraElTipoDeCargaAbreElPDFYVuelve()
    {
        Amarres.estasDeVuelta = false;
        Amarres.seleccionTipoCarga = 5;
        Crear<AmarresMenu>("Menu").AbrirPantallaASED();
        Engine.Frame();
        Crear<RawImage>("RawImage");
        FichasTecnicas ficha = Crear<FichasTecnicas>("Ficha");
        Engine.Frame();
        // Load type 5 with ASED open selects ficha_ASED_05.
        Assert.Equal("ficha_ASED_05", Textura("RawImage"));

        // The download opens the PDF whose name matches the image shown.
        ficha.DescargarPDF();
        Assert.Contains("OpenURL https://www.documentos-tecnicos.example/wp-content/uploads/fichas/cliente-demo/ficha_ASED_05.pdf", Lineas);
        ficha.CerrarPantalla();
        Assert.True(Amarres.estasDeVuelta);
        Assert.Contains("LoadScene ScreenASED", Lineas);
    }

    [Fact]
    public void CadaFichaSigueALaPantallaQueAbrioElMenu()
    {
        AmarresMenu menu = Crear<AmarresMenu>("Menu");
        // Type 2 is set on every screen except ASED; ASEV and ASEVL share the ficha_ASEV images.
        AmarresASEV.seleccionTipoCarga = AmarresASEVL.seleccionTipoCarga = AmarresADR.seleccionTipoCarga = 2;
        AmarresADD.seleccionTipoCarga = AmarresAEB.seleccionTipoCarga = AmarresAPR.seleccionTipoCarga = 2;
        var casos = new (Action abrir, Type ficha, string imagen)[]
        {
            (menu.AbrirPantallaASEV, typeof(FichasTecnicasASEV), "ficha_ASEV_02"), (menu.AbrirPantallaASEVL, typeof(FichasTecnicasASEVL), "ficha_ASEV_02"),
            (menu.AbrirPantallaADR, typeof(FichasTecnicasADR), "ficha_ADR_02"), (menu.AbrirPantallaADD, typeof(FichasTecnicasADD), "ficha_ADD_02"),
            (menu.AbrirPantallaAEB, typeof(FichasTecnicasAEB), "ficha_AEB_02"), (menu.AbrirPantallaAPR, typeof(FichasTecnicasAPR), "ficha_APR_02"),
        };
        foreach (var caso in casos) Assert.Equal(caso.imagen, ImagenTras(caso.abrir, caso.ficha));
    }

    [Fact]
    public void LosAvisosLegalesVuelven()
    {
        Crear<AvisoLegal>("Aviso").CerrarPantalla();
        Crear<AvisoLegalVasco>("AvisoVasco").CerrarAvisoLegal();

        // AvisoLegal returns to Start and AvisoLegalVasco to the main menu.
        Assert.Equal(new[] { "LoadScene Start", "LoadScene MenuPrincipal", "" }, Lineas);
    }

    [Fact]
    public void ElTutorialVuelveAlInicioYAbreMasInformacion()
    {
        Tutorial tutorial = Crear<Tutorial>("Tutorial");
        tutorial.AbrirStart();
        tutorial.AbrirMasInfo();

        Assert.Equal(new[] { "LoadScene Start", "OpenURL http://www.loadguide.example/calcuestibadora/#personalizar", "" }, Lineas);
    }

    [Fact]
    public void ElInicioClasicoAbrePantallasEnlacesYSale()
    {
        Inicio inicio = Crear<Inicio>("Inicio");
        inicio.AbrirPantallaAmarresFree();
        inicio.AbrirPantallaAmarresPro();
        inicio.AbrirPantallaAvisoLegal();
        inicio.AbrirPersonalizacion();
        inicio.AbrirRALDAVAN();
        inicio.AbrirGRUPOISIT();
        inicio.CerrarAplicacion();

        // Seven calls give seven lines, two of them link openings.
        Assert.Equal(new[] { "LoadScene SeleccionAmarresFree", "LoadScene SeleccionAmarresPro", "LoadScene AvisoLegal", "LoadScene Demo_CanvasUI",
            "OpenURL https://www.loadsafety.example", "OpenURL http://www.cargogroup.example", "Quit", "" }, Lineas);
    }

    [Fact]
    public void AtrasSaleDeLaAplicacion()
    {
        Crear<ExitApp>("Salir");
        Engine.Frame();
        // Without a key press nothing quits.
        Assert.DoesNotContain("Quit", Lineas);

        Engine.PressKey(KeyCode.Escape);
        Engine.Frame();
        Engine.Frame();
        // Escape leads to two lines, Quit and Quit app, once two frames have run.
        Assert.Equal(new[] { "Quit", "Quit app", "" }, Lineas);
    }

    [Fact]
    public void LosEnlacesAbrenSuDireccion()
    {
        Crear<GoToAssetStore>("Tienda").GoToTheAssetStore();
        Crear<SendEmail>("Correo").SendAutoEmail();

        Assert.Equal(new[] { "OpenURL https://www.assetstore.unity3d.com/#!/content/67183",
            "OpenURL mailto:contact@mail.example?subject=%5Bauto%5D%20FileManagementAsset%20-%20eToile&body=", "" }, Lineas);
    }

    [Fact]
    public void ElUmbralDeArrastreSigueAlAnchoDePantalla()
    {
        // The width is 1000 at start-up and changes to 1080 afterwards. The threshold stays 15, so
        // it is set once from the width at start and does not follow later changes.
        Screen.width = 1000;
        EventSystem eventos = Crear<EventSystem>("EventSystem");
        Crear<DragSensitivity>("Arrastre");
        Engine.Frame();
        Screen.width = 1080;

        Assert.Equal(15, eventos.pixelDragThreshold);
    }

    [Fact]
    public void LasVariablesSobrevivenAlCambioDeEscena()
    {
        Variables variables = Crear<Variables>("Variables");
        Engine.Frame();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Otra");
        Engine.Frame();

        // The same object is found after the load, so it was kept across the scene change.
        Assert.Same(variables.gameObject, GameObject.Find("Variables"));
        Assert.Equal(1, variables.getNumero1());
        // Destroyed by hand because an object kept across scene loads would otherwise remain for
        // the tests that follow.
        UnityEngine.Object.Destroy(variables.gameObject);
        Engine.Frame();
    }
}
