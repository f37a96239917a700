/*
 * Shows the APR technical sheet picked through AmarresAPR.seleccionTipoCarga, opens the matching
 * PDF and goes back to the previous screen. On Start the scene's RawImage gets a texture from
 * Resources, but only while AmarresMenu.pantalla is "APR_GV". DescargarPDF maps the same index to
 * a file under the cliente folder, and CerrarPantalla hands control back by setting
 * AmarresAPR.estasDeVuelta and loading a scene named after the screen code.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicasAPR : MonoBehaviour
{
    /// <summary>
    /// Client folder used in every PDF address; its value comes only from this initializer.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // If no active object named "RawImage" with that component exists, Start throws here,
        // before the screen check.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // Textures are assigned only while the menu's current screen is "APR_GV".
        if (AmarresMenu.pantalla == "APR_GV")
        {
            // Index 0 to 7 selects ficha_APR_00 to ficha_APR_07, e.g. 6 loads
            // fichas_tecnicas/ficha_APR_06; any other index leaves the texture from the scene in
            // place.
            switch (AmarresAPR.seleccionTipoCarga)
            {
                case 0:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_00");
                        break;
                case 1:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_01");
                        break;
                case 2:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_02");
                        break;
                case 3:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_03");
                        break;
                case 4:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_04");
                        break;
                case 5:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_05");
                        break;
                case 6:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_06");
                        break;
                case 7:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_APR_07");
                        break;
            }
        }
    }
    /// <summary>
    /// The flag goes up before the scene load so the target scene already reads it as true; a scene
    /// name missing from the build settings cannot be loaded.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresAPR.estasDeVuelta = true;
        // Builds the scene name from the screen code, for example "ScreenAPR_GV".
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Reads no screen code; index 3 opens the address ending cliente-demo/ficha_APR_03.pdf, and
    /// indexes outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresAPR.seleccionTipoCarga)
        {
            case 0:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_00.pdf");
                    break;
            case 1:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_01.pdf");
                    break;
            case 2:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_02.pdf");
                    break;
            case 3:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_03.pdf");
                    break;
            case 4:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_04.pdf");
                    break;
            case 5:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_05.pdf");
                    break;
            case 6:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_06.pdf");
                    break;
            case 7:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_APR_07.pdf");
                    break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
