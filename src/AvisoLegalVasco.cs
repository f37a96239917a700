using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Legal notice screen that returns to the main menu.
/// </summary>
public class AvisoLegalVasco : MonoBehaviour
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
    /// Always goes to "MenuPrincipal", whichever screen opened it.
    /// </summary>
    public void CerrarAvisoLegal()
    {
        SceneManager.LoadScene("MenuPrincipal");

    }
}
