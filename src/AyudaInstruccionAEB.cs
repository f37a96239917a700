using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Instruction screen for AEB showing the image for the chosen load type.
/// </summary>
public class AyudaInstruccionAEB : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        // The image is set only when pantalla is exactly "AEB_GV". Indices outside 0–7 keep the
        // scene's texture.
        if(AmarresMenu.pantalla == "AEB_GV"){
        switch (AmarresAEB.seleccionTipoCarga)
        {
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_03"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_04"); break;
            case 5: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_05"); break;
            case 6: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_06"); break;
            case 7: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_AEB_07"); break;
        }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The flag makes AmarresAEB restore its inputs when it reloads.
    /// </summary>
    public void CerrarPantalla()
    {
      AmarresAEB.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
