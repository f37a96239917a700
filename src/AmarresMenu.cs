/*
 * Menu buttons that each load a scene. The calculator and document buttons also record in the
 * static pantalla a key that help and instruction scenes append to "Screen" to reload the screen
 * they were opened from.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AmarresMenu : MonoBehaviour
{
    /// <summary>
    /// Static so it survives scene loads; it stays null until a button here sets it.
    /// </summary>
    public static string pantalla;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void VolverMenuPrincipal()
    {
        Debug.Log("Pantalla Menu");
        pantalla = "Menu";
        SceneManager.LoadScene("MenuPrincipal");
    }

    public void AbrirPantallaASED()
    {
        Debug.Log("Pantalla ASED");
        pantalla = "ASED";
        SceneManager.LoadScene("ScreenASED");
    }
    public void AbrirPantallaASEV()
    {
        Debug.Log("Pantalla ASEV");
        // The key is "AS_GV" rather than "ASEV" because the return path rebuilds the scene name
        // from it as "ScreenAS_GV"; AyudaInstruccionASEV tests for this same value.
        pantalla = "AS_GV";
        SceneManager.LoadScene("ScreenAS_GV");
    }
    public void AbrirPantallaASEVL(){

        Debug.Log("Pantalla ASEVL");
        pantalla = "ASEVL";
        SceneManager.LoadScene("ScreenASEVL");
    }

    public void AbrirPantallaADR()
    {
        Debug.Log("Pantalla ADR");
        pantalla = "ADR";
        SceneManager.LoadScene("ScreenADR");
    }

     public void AbrirPantallaADD()
    {
        Debug.Log("Pantalla ADD");
        pantalla = "ADD_GV";
        SceneManager.LoadScene("ScreenADD_GV");
    }

     public void AbrirPantallaAEB()
    {
        Debug.Log("Pantalla AEB");
        pantalla = "AEB_GV";
        SceneManager.LoadScene("ScreenAEB_GV");
    }

    public void AbrirPantallaAPR()
    {
        Debug.Log("Pantalla APR");
        pantalla = "APR_GV";
        SceneManager.LoadScene("ScreenAPR_GV");
    }

    public void AbrirPantallaBloqueo(){
        Debug.Log("PDF_Bloqueo");
        pantalla = "BLQ";
        SceneManager.LoadScene("PDF_Bloqueo");
    }
    
    public void CerrarAplicacion(){
        
        SceneManager.LoadScene("MenuPrincipal");
    }

    public void AbrirFormacion(){
        Application.OpenURL("http://www.training-site.example/cursos/");
    }

}
