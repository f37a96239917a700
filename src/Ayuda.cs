using UnityEngine;
using UnityEngine.SceneManagement;

public class Ayuda : MonoBehaviour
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
    /// Flags the calculator to restore its values, then reopens the screen recorded in
    /// AmarresMenu.pantalla.
    /// </summary>
    public void CerrarPantalla()
    {
        Amarres.estasDeVuelta = true;
        SceneManager.LoadScene("Screen"+AmarresMenu.pantalla);
    }
}
