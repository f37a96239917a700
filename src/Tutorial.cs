using UnityEngine;
using UnityEngine.SceneManagement;


public class Tutorial : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Goes back to the "Start" scene.
    /// </summary>
    public void AbrirStart(){

    // Cargar escena
        SceneManager.LoadScene("Start");


    }

    public void AbrirMasInfo(){
        // Opens the page with the device's default handler, outside the app.
        Application.OpenURL("http://www.loadguide.example/calcuestibadora/#personalizar");
    }

}
