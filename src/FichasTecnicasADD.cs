/*
 * Shows the ADD technical sheet for the load type stored in AmarresADD.seleccionTipoCarga, opens
 * its PDF on request and returns to the calling screen. Start picks a Resources texture for the
 * scene's RawImage from that static selection. DescargarPDF builds a PDF address from the same
 * selection plus cliente, and CerrarPantalla sets AmarresADD.estasDeVuelta before loading the
 * screen named by AmarresMenu.pantalla.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicasADD : MonoBehaviour
{
    /// <summary>
    /// Folder segment inserted into each PDF address; nothing in this class changes it.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Start stops here, before any texture is set, if no active object named "RawImage" with a
        // RawImage component exists.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // Textures are assigned only while the menu's current screen is "ADD_GV".
        if (AmarresMenu.pantalla == "ADD_GV")
        {
            // Only 0 to 4 have textures here, e.g. 3 loads fichas_tecnicas/ficha_ADD_03. Values 5
            // to 7 and any others leave the texture as it was, while DescargarPDF still opens a
            // PDF for 5 to 7.
            switch (AmarresADD.seleccionTipoCarga)
            {
                case 0:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADD_00");
                        break;
                case 1:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADD_01");
                        break;
                case 2:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADD_02");
                        break;
                case 3:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADD_03");
                        break;
                case 4:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_ADD_04");
                        break;
            }
        }
    }
    /// <summary>
    /// The flag is set first so it is already true when the loaded scene starts; static fields keep
    /// their values across the scene change.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresADD.estasDeVuelta = true;
        // Returns to "Screen" plus the current screen code, for example "ScreenADD_GV".
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Ignores pantalla; selection 6 opens the address ending cliente-demo/ficha_ADD_06.pdf, and
    /// values outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresADD.seleccionTipoCarga)
        {
            case 0:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_00.pdf");
                    break;
            case 1:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_01.pdf");
                    break;
            case 2:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_02.pdf");
                    break;
            case 3:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_03.pdf");
                    break;
            case 4:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_04.pdf");
                    break;
            case 5:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_05.pdf");
                    break;
            case 6:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_06.pdf");
                    break;
            case 7:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_ADD_07.pdf");
                    break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
