/*
 * When pantalla is "ASEVL", shows a picture for the index that AmarresASEVL.CambioValorTipoCarga
 * stores, using the ASED image set. Closing sets AmarresASEVL.estasDeVuelta, so its Start copies
 * the statics back into the widgets, then reloads "ScreenASEVL" as "Screen" plus pantalla.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AyudaInstruccionASEVL : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        if(AmarresMenu.pantalla == "ASEVL"){
        switch (AmarresASEVL.seleccionTipoCarga)
        {
            // Index n does not always load image n: 3, 4 and 5 load 04, 06 and 07, and 6 and 7
            // repeat 06 and 07; other indices keep the scene's texture.
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_04"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_06"); break;
            case 5: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ASED_07"); break;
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
        AmarresASEVL.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
