/*
 * When pantalla is "ASED", shows a picture chosen by Amarres.seleccionTipoCarga, with indices 0 to
 * 7 loading "micro/micro_ASED_0n" and other indices keeping the scene's texture. Closing sets
 * Amarres.estasDeVuelta, so that screen restores its inputs, then reloads "Screen" plus pantalla.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AyudaInstruccion : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        // Any other pantalla leaves the scene's own image in place.
        if(AmarresMenu.pantalla == "ASED"){
            switch (Amarres.seleccionTipoCarga)
        {
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_03"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_04"); break;
            case 5: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_05"); break;
            case 6: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_06"); break;
            case 7: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_07"); break;
        }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void CerrarPantalla()
    {
        Amarres.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
