using Paroxe.PdfRenderer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main menu. Each public method is a button handler that loads one scene by name, and each name
/// must match a scene in the build.
/// </summary>
public class MenuPrincipal : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OpcionCalculo(){
        // Cargar escena
        SceneManager.LoadScene("SeleccionAmarres");

    }

    public void OpcionAvisoLegalVasco(){
        // Cargar escena
        SceneManager.LoadScene("PDF_AvisoLegal");

    }

    public void OpcionGuia(){
        // Cargar escena
        SceneManager.LoadScene("PDF_GuiaVasca");

    }

    public void OpcionFichas(){
        // Cargar escena
        SceneManager.LoadScene("BusquedaFichas");

    }

    public void CerrarAplicacion(){
        
        // This has no effect when running inside the editor.
        Application.Quit();

    }
}
