using UnityEngine;
using UnityEngine.SceneManagement;

public class AyudaASEV : MonoBehaviour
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
    /// Flags AmarresASEV to restore its inputs, then returns to the screen recorded in
    /// AmarresMenu.pantalla.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresASEV.estasDeVuelta = true;
        SceneManager.LoadScene("Screen"+AmarresMenu.pantalla);
    }
}
