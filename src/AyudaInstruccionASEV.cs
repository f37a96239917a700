/*
 * When pantalla is "AS_GV", shows a picture for AmarresASEV.seleccionTipoCarga drawn from the ASED
 * image set. On close it sets AmarresASEV.estasDeVuelta before reloading "Screen" plus pantalla.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AyudaInstruccionASEV : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        if(AmarresMenu.pantalla == "AS_GV"){
        switch (AmarresASEV.seleccionTipoCarga)
        {
            // Indices 0 to 2 load images 00 to 02, but 3, 4 and 5 load 04, 06 and 07, and 6 and 7
            // load 06 and 07 again, so index n does not always pick image n; indices outside 0 to
            // 7 keep the scene's texture.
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
        AmarresASEV.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
