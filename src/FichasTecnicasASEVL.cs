/*
 * Shows the ASEVL technical sheet for AmarresASEVL.seleccionTipoCarga, opens its PDF and returns
 * to the calling screen. It reuses the ficha_ASEV_ textures and PDF files, so FichasTecnicasASEV
 * and this class show the same sheet for the same index; the selection source, the screen code
 * "ASEVL" and the return flag are what set them apart. Start fills the scene's RawImage, and the
 * two public methods reread static state on each call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicasASEVL : MonoBehaviour
{
    /// <summary>
    /// Client folder used in every PDF address; set only by this initializer.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Start throws here if no active object named "RawImage" carries a RawImage component.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // Any other screen code skips the switch and keeps the scene's texture.
        if (AmarresMenu.pantalla == "ASEVL")
        {
            // Index 0 to 7 maps to ficha_ASEV_00 through ficha_ASEV_07, e.g. 1 loads
            // fichas_tecnicas/ficha_ASEV_01; other indexes change nothing.
            switch (AmarresASEVL.seleccionTipoCarga)
            {
                case 0:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_00");
                        break;
                case 1:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_01");
                        break;
                case 2:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_02");
                        break;
                case 3:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_03");
                        break;
                case 4:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_04");
                        break;
                case 5:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_05");
                        break;
                case 6:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_06");
                        break;
                case 7:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ASEV_07");
                        break;
            }
        }
    }
    /// <summary>
    /// Raising AmarresASEVL.estasDeVuelta before LoadScene lets the target scene read it as true;
    /// with pantalla "ASEVL" the loaded scene is "ScreenASEVL".
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresASEVL.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Does not check pantalla; index 5 opens the address ending cliente-demo/ficha_ASEV_05.pdf,
    /// and indexes outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresASEVL.seleccionTipoCarga)
        {
            case 0:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_00.pdf");
                    break;
            case 1:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_01.pdf");
                    break;
            case 2:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_02.pdf");
                    break;
            case 3:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_03.pdf");
                    break;
            case 4:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_04.pdf");
                    break;
            case 5:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_05.pdf");
                    break;
            case 6:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_06.pdf");
                    break;
            case 7:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ASEV_07.pdf");
                    break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
