/*
 * Provides the main menu's button handlers. Each public method loads a named scene, quits the
 * application, or opens an external web page, and none of them share any state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Inicio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
      
    }

    void OnLoad()
    {
        // GameObject.Find returns null when there is no active object with this name, and the
        // following GetComponent call would then throw.
        Text texto = GameObject.Find("pruebaTxt").GetComponent<Text>();
        texto.text = Variables.texto.ToString();
        Debug.Log("Esto es lo que hay");
        Debug.Log(texto.text);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AbrirPantallaAmarresFree()
    {
        SceneManager.LoadScene("SeleccionAmarresFree");
    }
    public void AbrirPantallaAmarresPro()
    {
        SceneManager.LoadScene("SeleccionAmarresPro");
    }
    public void AbrirPantallaAvisoLegal()
    {
        SceneManager.LoadScene("AvisoLegal");
    }

    public void CerrarAplicacion()
    {
        // Application.Quit has no effect in the editor, so this only closes built players.
        Application.Quit();
    }

    public void AbrirRALDAVAN()
    {
        Application.OpenURL("https://www.loadsafety.example");
    }
    public void AbrirGRUPOISIT()
    {
        Application.OpenURL("http://www.cargogroup.example");
    }
    public void AbrirPersonalizacion()
    {
        SceneManager.LoadScene("Demo_CanvasUI");
    }
}
