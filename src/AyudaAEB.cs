using UnityEngine;
using UnityEngine.SceneManagement;

public class AyudaAEB : MonoBehaviour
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
    /// Flags AmarresAEB to restore its inputs, then returns to the screen recorded in
    /// AmarresMenu.pantalla.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresAEB.estasDeVuelta = true;
        SceneManager.LoadScene("Screen"+AmarresMenu.pantalla);
    }
}
