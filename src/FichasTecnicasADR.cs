/*
 * Shows the ADR technical sheet for the load type in AmarresADR.seleccionTipoCarga, opens its PDF
 * and returns to the calling screen. Start sets the scene's RawImage texture from Resources only
 * when AmarresMenu.pantalla is "ADR". DescargarPDF and CerrarPantalla reread the same static state
 * each time they run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicasADR : MonoBehaviour
{
    /// <summary>
    /// Folder segment of each PDF address; no code in this class reassigns it.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Requires an active object named "RawImage" with a RawImage component, or Start throws
        // here.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // Any other screen code skips the switch entirely, leaving the texture the scene already
        // had.
        if (AmarresMenu.pantalla == "ADR")
        {
            // Covers 0 to 4 only, e.g. 1 loads fichas_tecnicas/ficha_ADR_01; any other value keeps
            // the existing texture.
            switch (AmarresADR.seleccionTipoCarga)
            {
                case 0:
                    imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADR_00");
                    break;
                case 1:
                    imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADR_01");
                    break;
                case 2:
                    imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADR_02");
                    break;
                case 3:
                    imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADR_03");
                    break;
                case 4:
                    imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADR_04");
                    break;
            }
        }
    }
    /// <summary>
    /// Sets the flag before LoadScene so the next scene sees it as true; with pantalla "ADR" the
    /// scene loaded is "ScreenADR".
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresADR.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// No pantalla check here; selection 7 opens the address ending cliente-demo/ficha_ADR_07.pdf
    /// via Application.OpenURL, and out-of-range values do nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresADR.seleccionTipoCarga)
        {
            case 0:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_00.pdf");
                break;
            case 1:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_01.pdf");
                break;
            case 2:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_02.pdf");
                break;
            case 3:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_03.pdf");
                break;
            case 4:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_04.pdf");
                break;
            case 5:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_05.pdf");
                break;
            case 6:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_06.pdf");
                break;
            case 7:
                Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADR_07.pdf");
                break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
