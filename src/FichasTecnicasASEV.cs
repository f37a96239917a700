/*
 * Shows an ASEV technical sheet chosen by AmarresASEV.seleccionTipoCarga, can open its PDF and
 * returns to the calling screen. Start gives the scene's RawImage a texture from Resources when
 * AmarresMenu.pantalla is "AS_GV", while the asset names use ASEV. DescargarPDF turns the same
 * index into a PDF address, and CerrarPantalla sets AmarresASEV.estasDeVuelta before reloading the
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


/// <summary>
/// Holds no state besides cliente; every method reads the shared static selection at call time.
/// </summary>
public class FichasTecnicasASEV : MonoBehaviour
{
    /// <summary>
    /// Client folder inserted into each PDF address; no code here reassigns it.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Start throws here unless an active object named "RawImage" has a RawImage component.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // A texture is set only when the menu's current screen is "AS_GV".
        if (AmarresMenu.pantalla == "AS_GV")
        {
            // Index 0 to 7 picks ficha_ASEV_00 to ficha_ASEV_07, e.g. 2 loads
            // fichas_tecnicas/ficha_ASEV_02. Other indexes leave the texture as the scene set it,
            // and a missing asset makes Resources.Load return null.
            switch (AmarresASEV.seleccionTipoCarga)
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
    /// The flag is set before LoadScene so the target scene already sees it; static fields keep
    /// their values across the scene change.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresASEV.estasDeVuelta = true;
        // Loads "Screen" plus the screen code, normally "ScreenAS_GV".
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Independent of the screen code: index 4 opens the address ending
    /// cliente-demo/ficha_ASEV_04.pdf, while indexes outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresASEV.seleccionTipoCarga)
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
