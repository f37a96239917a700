using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Router for the first scene. It picks where the app goes on launch and has no UI of its own.
/// </summary>
public class InicioVacio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
        // GetInt returns 0 for a missing key, so the first run always goes to "StartNueva" until
        // "nomostrar" is stored as 1.
        if (PlayerPrefs.GetInt("nomostrar") == 1)
        {
            SceneManager.LoadScene("MenuPrincipal");
        }
        else
        {
            SceneManager.LoadScene("StartNueva");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
