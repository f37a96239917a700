/*
 * On start, when pantalla is "ADR", shows "micro/micro_ADR_0n" for AmarresADR load-type index n
 * from 0 to 4; other indices or screens keep the scene's image. Closing sets
 * AmarresADR.estasDeVuelta so that screen restores its inputs, then reloads "Screen" plus
 * pantalla, here "ScreenADR".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AyudaInstruccionADR : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        if(AmarresMenu.pantalla == "ADR"){
          switch (AmarresADR.seleccionTipoCarga)
        {
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADR_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADR_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADR_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADR_03"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADR_04"); break;   
        }  
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void CerrarPantalla()
    {
      AmarresADR.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
