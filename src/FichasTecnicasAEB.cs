/*
 * Shows the AEB technical sheet that matches AmarresAEB.seleccionTipoCarga, offers its PDF and
 * returns to the screen it came from. Start runs once, finds the RawImage and, when the menu
 * reports the AEB_GV screen, loads one of eight textures from Resources. DescargarPDF and
 * CerrarPantalla do not depend on Start and reread the static selection and screen code on each
 * call, so their results follow any change made after the scene opened.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


public class FichasTecnicasAEB : MonoBehaviour
{
    /// <summary>
    /// Client folder placed between the fixed base address and the file name in each PDF address;
    /// unchanged anywhere in this class.
    /// </summary>
    string cliente = "cliente-demo";
    // Start is called before the first frame update
    void Start()
    {
        // Start throws here if no active object named "RawImage" carries a RawImage component.
        RawImage imagenFicha = GameObject.Find("RawImage").GetComponent<RawImage>();    // Recogemos el raw image para poder darle texturas desde Resources

        // Only when the menu's current screen is "AEB_GV" is a texture assigned.
        if (AmarresMenu.pantalla == "AEB_GV")
        {
            // Values 0 to 7 pick ficha_AEB_00 to ficha_AEB_07, e.g. 4 loads
            // fichas_tecnicas/ficha_AEB_04. Resources.Load gives null if that asset is absent,
            // leaving the RawImage without a texture, and other values change nothing.
            switch (AmarresAEB.seleccionTipoCarga)
            {
                case 0:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_00");
                        break;
                case 1:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_01");
                        break;
                case 2:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_02");
                        break;
                case 3:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_03");
                        break;
                case 4:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_04");
                        break;
                case 5:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_05");
                        break;
                case 6:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_06");
                        break;
                case 7:
                        imagenFicha.texture = Resources.Load<Texture2D>("fichas_tecnicas/ficha_AEB_07");
                        break;
            }
        }
    }
    /// <summary>
    /// Setting AmarresAEB.estasDeVuelta before LoadScene means the flag is already true when the
    /// loaded scene starts; the static field outlives this scene.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresAEB.estasDeVuelta = true;
        // Loads "Screen" plus the menu's screen code, normally "ScreenAEB_GV".
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
    /// <summary>
    /// Works on any screen code; selection 0 opens the address ending
    /// cliente-demo/ficha_AEB_00.pdf, and values outside 0 to 7 open nothing.
    /// </summary>
    public void DescargarPDF()
    {
        switch (AmarresAEB.seleccionTipoCarga)
        {
            case 0:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_00.pdf");
                    break;
            case 1:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_01.pdf");
                    break;
            case 2:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_02.pdf");
                    break;
            case 3:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_03.pdf");
                    break;
            case 4:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_04.pdf");
                    break;
            case 5:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_05.pdf");
                    break;
            case 6:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_06.pdf");
                    break;
            case 7:
                    Application.OpenURL("https://www.documentos-tecnicos.example/wp-content/uploads/fichas/" + cliente + "/ficha_AEB_07.pdf");
                    break;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
