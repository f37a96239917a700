/*
 * Remembers a "nomostrar" toggle in PlayerPrefs: Start restores it, and AbrirMenuPrincipal saves
 * it as 1 or 0 and then opens the main menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartNueva : MonoBehaviour
{

    public Toggle toggle;

    // Start is called before the first frame update
    void Start()
    {


  // GetInt returns 0 for a missing key, so the toggle starts off on first launch.
  if (PlayerPrefs.GetInt("nomostrar") == 1)
        {
            toggle.isOn = true;

        }
        else
        {
            toggle.isOn = false;
        }

        if (toggle.isOn == true)
        {
            Debug.Log("Toggle is on");
        }
        else
        {
            Debug.Log("Toggle is off");
        }


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Only logs the state; nothing is saved until AbrirMenuPrincipal runs.
    /// </summary>
    public void CheckToggle()
    {

        if (toggle.isOn == true)
        {

            Debug.Log("Toggle is on");

        }
        else
        {
            Debug.Log("Toggle is off");
        }

    }

    public void CerrarAplicacion()
    {

        Application.Quit();

    }


    public void AbrirMenuPrincipal()
    {

        if (toggle.isOn == true)
        {

            Debug.Log("Toggle is on");
            // Saved only here, so quitting through CerrarAplicacion keeps the previous value.
            PlayerPrefs.SetInt("nomostrar", 1);
        }
        else
        {
            Debug.Log("Toggle is off");
            PlayerPrefs.SetInt("nomostrar", 0);
        }


        // Cargar escena
        SceneManager.LoadScene("MenuPrincipal");

    }


}
