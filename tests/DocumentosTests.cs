/*
 * Builds each scene by hand from its components and checks what the code under test produces: the
 * rows of the sheet list, the PlayerPrefs keys, and the recorded scene loads, viewer openings and
 * shares, each with its file path and size. The search list, the sheet screen and the
 * fixed-document script share files from the streaming-assets folder after copying them to the
 * persistent-data folder. The tilt, saved-text and popup tests need only a few objects and move
 * time forward with Engine.Frame.
 */
using System.IO;
using System.Linq;
using Paroxe.PdfRenderer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The sheet list and the documents, and the utilities that work on their own: the tilt, the
/// saved string and the popup.
/// </summary>
public class DocumentosTests : Escena
{
    /// <summary>
    /// This is the root of the shipped documents. Viewer lines are checked against paths under it,
    /// while shares are checked against copies in the persistent-data folder.
    /// </summary>
    static readonly string Documentos = Application.streamingAssetsPath;

    /// <summary>
    /// The search screen: the list under Content, a row prefab with its ListTest2, the search
    /// field and the viewer; ListTest sits on a button, as in the scene.
    /// </summary>
    static ListTest Busqueda()
    {
        // Every ListTest field is filled before the first frame, so the list finds them all when
        // it fills Content.
        ListTest lista = Crear<ListTest>("Busqueda");
        lista.gameObject.AddComponent<Button>();
        lista.verticalLayoutGroup = Crear<VerticalLayoutGroup>("Content");
        lista.ObjectPrefab = Crear<Text>("Fila").gameObject;
        lista.ObjectPrefab.AddComponent<ListTest2>();
        lista.textoBusqueda = Crear<InputField>("TextoBusqueda");
        lista.m_Viewer = Crear<PDFViewer>("PDFViewer");
        Engine.Frame();
        return lista;
    }

    static string[] Filas(ListTest lista)
    {
        Transform contenido = lista.verticalLayoutGroup.transform;
        // Reads each row's Text in child order, which is the order the rows were added under
        // Content.
        return Enumerable.Range(0, contenido.childCount).Select(i => contenido.GetChild(i).GetComponent<Text>().text).ToArray();
    }

    [Fact]
    public void LaBusquedaListaLasFichasFiltraYAbreLaDePrueba()
    {
        ListTest lista = Busqueda();
        // With the search field empty, all 40 sheets are listed.
        Assert.Equal(40, Filas(lista).Length);
        Assert.Equal("FGV-ME-001-GVA-VI ME-Metal Transporte de bobinas sobre pallet en vertical", Filas(lista)[0]);

        lista.textoBusqueda.text = "alambrón";
        lista.CambioTexto();
        Engine.Frame();
        // Only the first 10 characters, the sheet code, are compared. The frame after CambioTexto
        // lets the rebuilt rows appear.
        Assert.Equal(new[] { "FGV-ME-008", "FGV-ME-009", "FGV-ME-010" }, Filas(lista).Select(f => f.Substring(0, 10)));

        lista.ClicButton2();
        // ClicButton2 opens the copy of sheet 016 in the Test subfolder, not the copy the rows
        // use.
        Assert.Contains("PDFViewer " + Path.Combine(Documentos, "Test", "FGV-ME-016-GVA-VI.pdf") + " (310 bytes)", Lineas);
        lista.AbrirCompartirFicha();
        lista.Cerrar();
        // The recorded lines end with an empty entry, so the last three hold the two scene loads
        // and that trailing entry.
        Assert.Equal(new[] { "LoadScene PDF_Ficha", "LoadScene MenuPrincipal", "" }, Lineas[^3..]);
    }

    [Fact]
    public void LaBusquedaNoDistingueMayusculasYSinTextoLoMuestraTodo()
    {
        ListTest lista = Busqueda();
        lista.textoBusqueda.text = "PAPEL";
        lista.CambioTexto();
        Engine.Frame();
        // Upper-case PAPEL still matches three sheets, so the matching ignores case.
        Assert.Equal(new[] { "FGV-PA-021", "FGV-PA-038", "FGV-PA-039" }, Filas(lista).Select(f => f.Substring(0, 10)));

        lista.textoBusqueda.text = "";
        lista.CambioTexto();
        Engine.Frame();
        Assert.Equal(40, Filas(lista).Length);
    }

    [Fact]
    public void ElegirUnaFilaGuardaSuPDFYAbreLaFicha()
    {
        ListTest lista = Busqueda();
        // Child 15 is the sixteenth row, sheet FGV-ME-016. Its click stores that file name under
        // the pdf key and loads the sheet scene.
        lista.verticalLayoutGroup.transform.GetChild(15).GetComponent<ListTest2>().ClicButton();

        Assert.Equal("FGV-ME-016-GVA-VI.pdf", PlayerPrefs.GetString("pdf"));
        Assert.Contains("LoadScene PDF_Ficha", Lineas);
    }

    [Fact]
    public void LaFichaSeMuestraSeCopiaYSeComparte()
    {
        // The sheet screen reads the file name from this key when it starts, so the key must be
        // set before the frame runs.
        PlayerPrefs.SetString("pdf", "FGV-ME-016-GVA-VI.pdf");
        Crear<PDFViewer>("PDFViewer");
        PDF_CompartirFicha ficha = Crear<PDF_CompartirFicha>("Ficha");
        Engine.Frame();

        string copia = Application.persistentDataPath + "/FGV-ME-016-GVA-VI.pdf";
        Assert.Contains("PDFViewer " + Path.Combine(Documentos, "FGV-ME-016-GVA-VI.pdf") + " (310 bytes)", Lineas);
        // The copy made for sharing has the same 310 bytes as the shipped file.
        Assert.Equal(310, new FileInfo(copia).Length);
        ficha.CompartirPDF();
        ficha.Cerrar();
        Assert.Equal(new[] { "Share " + copia + " (310 bytes)", "LoadScene BusquedaFichas", "" }, Lineas[^3..]);
    }

    [Fact]
    public void CadaDocumentoFijoSeCopiaYSeComparte()
    {
        PDF_script documentos = Crear<PDF_script>("Documentos");
        documentos.CompartirPDF(0);
        documentos.CompartirPDF_GV(0);
        documentos.CompartirPDF_GuiaVasca();
        documentos.CompartirPDF_Bloqueo();
        // Each share first copies its fixed document by name into the persistent-data folder.
        // Index 0 of the two indexed calls picks the two legal notices.
        foreach (string nombre in new[] { "aviso_legal_gv.pdf", "aviso_legal_vasco.pdf", "guia_vasca.pdf", "amarre_bloqueo.pdf" })
            Assert.Contains("Share " + Application.persistentDataPath + "/" + nombre + " (310 bytes)", Lineas);

        documentos.Cerrar();
        documentos.CerrarAmarres();
        Assert.Equal(new[] { "LoadScene MenuPrincipal", "LoadScene SeleccionAmarres", "" }, Lineas[^3..]);
    }

    [Fact]
    public void LaInclinacionDelDispositivoFijaLosAngulos()
    {
        Crear<InputField>("InputAngulo");
        Crear<InputField>("InputAnguloB");
        AccelerometerInput acelerometro = Crear<AccelerometerInput>("Acelerometro");
        // This vector has unit length with x at -0.5, so the expected 30 degrees is the angle
        // whose sine is 0.5.
        Input.acceleration = new Vector3(-0.5f, Mathf.Sqrt(0.75f), 0);
        Engine.Frame();

        acelerometro.FijarValor();
        Assert.Equal("30", Campo("InputAngulo"));
        Assert.Equal(30f, Amarres.angulo);
        acelerometro.FijarValorBeta();
        Assert.Equal(30f, Amarres.angulob);

        // Here the 0.5 is on x and the rest is on z, and the AEB methods still give 30.
        Input.acceleration = new Vector3(0.5f, 0, Mathf.Sqrt(0.75f));
        Engine.Frame();
        acelerometro.FijarValor_AEB();
        acelerometro.FijarValorB();
        Assert.Equal(30f, AmarresAEB.angulo);
        Assert.Equal(30f, AmarresAEB.angulob);
        // Clearing the value shows that FijarValorB_AEB sets the angle itself rather than keeping
        // what FijarValorB left.
        AmarresAEB.angulob = 0;
        acelerometro.FijarValorB_AEB();
        Assert.Equal(30f, AmarresAEB.angulob);
        Assert.Equal("30", Campo("InputAnguloB"));
    }

    [Fact]
    public void ElTextoGuardadoSeLeeTrasReiniciar()
    {
        // The two passes stand for two starts: the scene is reloaded and the objects rebuilt each
        // time. Only the first pass saves, so the second pass can succeed only if the text was
        // kept across the reload.
        for (int arranque = 0; arranque < 2; arranque++)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Guardar");
            Engine.Frame();
            SaveStringPP guardar = Crear<SaveStringPP>("Guardar");
            // The children carry the names of the paths the test reads, InputField and
            // LabelOutput/Text.
            Crear<InputField>("InputField").transform.SetParent(guardar.transform);
            GameObject etiqueta = new GameObject("LabelOutput");
            etiqueta.transform.SetParent(guardar.transform);
            Crear<Text>("Text").transform.SetParent(etiqueta.transform);
            Engine.Frame();
            if (arranque == 0)
            {
                guardar.transform.Find("InputField").GetComponent<InputField>().text = "carga de bobinas";
                guardar.SaveData();
            }
            guardar.ReadData();
            Assert.Equal("carga de bobinas", Texto("Guardar/LabelOutput/Text"));
        }
    }

    /// <summary>
    /// The popup, with its Message child, under a panel of a canvas.
    /// </summary>
    static PopUp Popup(out Transform panel)
    {
        panel = new GameObject("Panel").transform;
        // The panel sits under a canvas so the test can check that the popup moves to the panel's
        // root.
        panel.SetParent(new GameObject("Canvas").transform);
        GameObject popup = new GameObject("Popup");
        // The Animator is added before PopUp, and the tests read the FadeIn and FadeOut states
        // from it.
        popup.AddComponent<Animator>();
        Crear<Text>("Message").transform.SetParent(popup.transform);
        PopUp ventana = popup.AddComponent<PopUp>();
        Engine.Frame();
        return ventana;
    }

    [Fact]
    public void ElPopupSeMuestraSeCierraTrasLaEsperaYSeQuita()
    {
        Transform panel;
        PopUp ventana = Popup(out panel);
        ventana.SetMessage("Guardado", panel, 2);

        // SetMessage places the popup under the root of the given panel, which is the canvas, not
        // under the panel itself.
        Assert.Same(panel.root, ventana.transform.parent);
        Assert.Equal("Guardado", Texto("Canvas/Popup/Message"));
        Assert.Equal("FadeIn", ventana.GetComponent<Animator>().currentState);
        // With a wait of 2, the popup is still fading in at 1.5 seconds and switches to FadeOut
        // once the full 2 seconds have passed.
        Engine.Frame(1.5f);
        Assert.Equal("FadeIn", ventana.GetComponent<Animator>().currentState);
        Engine.Frame(0.5f);
        Assert.Equal("FadeOut", ventana.GetComponent<Animator>().currentState);

        ventana.Destroy();
        // The object is gone only after a frame has run.
        Engine.Frame();
        Assert.Null(GameObject.Find("Canvas/Popup"));
    }

    [Fact]
    public void SinEsperaElPopupQuedaAbierto()
    {
        Transform panel;
        PopUp ventana = Popup(out panel);
        ventana.SetMessage("Aviso", panel);
        // Without a wait, even 60 seconds leave the popup in FadeIn until Close is called.
        Engine.Frame(60);

        Assert.Equal("FadeIn", ventana.GetComponent<Animator>().currentState);
        ventana.Close();
        Assert.Equal("FadeOut", ventana.GetComponent<Animator>().currentState);
    }
}
