using UnityEngine;
using UnityEngine.SceneManagement;

public class AyudaASEVL : MonoBehaviour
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
    /// Flags AmarresASEVL so its Start refills the fields, then returns to the screen recorded in
    /// AmarresMenu.pantalla.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresASEVL.estasDeVuelta = true;
        SceneManager.LoadScene("Screen"+AmarresMenu.pantalla);
    }
}
