/*
 * Shows the technical sheet for the load type chosen in the ASED flow and lets the user open its
 * PDF or go back. Start reads the static AmarresMenu.pantalla and Amarres.seleccionTipoCarga to
 * pick a texture for the scene's RawImage. DescargarPDF reuses the same selection to build a PDF
 * address, and CerrarPantalla flags the return before reloading the calling screen. Both static
 * values must already be set before this scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicas : MonoBehaviour
{
    /// <summary>
    /// Folder segment placed in every PDF address; its value comes only from this initializer,
    /// since nothing in this class reassigns it.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Needs an active object named exactly "RawImage" with a RawImage component; otherwise
        // GetComponent runs on null and Start stops before any texture is set.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        if (AmarresMenu.pantalla == "ASED")
        {
            // Values 0 to 7 map to ficha_ASED_00 through ficha_ASED_07, e.g. 5 loads
            // fichas_tecnicas/ficha_ASED_05. Any other value, or any screen other than ASED,
            // leaves the texture unchanged.
            switch (Amarres.seleccionTipoCarga)
            {
                case 0:       
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_00");
                        break;
                case 1:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_01");
                        break;
                case 2:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_02");
                        break;
                case 3:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_03");
                        break;
                case 4:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_04");
                        break;
                case 5:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_05");
                        break;
                case 6:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_06");
                        break;
                case 7:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASED_07");
                        break;
            }
        }
    }
    /// <summary>
    /// Raises the static flag before LoadScene so it is already true when the target scene starts,
    /// e.g. pantalla "ASED" loads the scene "ScreenASED".
    /// </summary>
    public void CerrarPantalla()
    {
        Amarres.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Does not check pantalla: for selection 2 it opens the address ending
    /// cliente-demo/ficha_ASED_02.pdf, and values outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (Amarres.seleccionTipoCarga)
        {
            case 0:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_00.pdf");
                    break;
            case 1:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_01.pdf");
                    break;
            case 2:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_02.pdf");
                    break;
            case 3:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_03.pdf");
                    break;
            case 4:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_04.pdf");
                    break;
            case 5:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_05.pdf");
                    break;
            case 6:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_06.pdf");
                    break;
            case 7:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASED_07.pdf");
                    break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
