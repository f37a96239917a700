using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Instruction screen for ADD showing the image for the chosen load type.
/// </summary>
public class AyudaInstruccionADD : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        RawImage imagenAmarre = GameObject.Find("RawImage").GetComponent<RawImage>();
        // The image is set only when pantalla is exactly "ADD_GV". Indices beyond 4 leave the scene's
        // texture unchanged.
        if(AmarresMenu.pantalla == "ADD_GV"){
            switch (AmarresADD.seleccionTipoCarga)
        {
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADD_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADD_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADD_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADD_03"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("micro/micro_ADD_04"); break;            
        }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The flag makes AmarresADD restore its inputs when it reloads.
    /// </summary>
    public void CerrarPantalla()
    {
        AmarresADD.estasDeVuelta = true;
        SceneManager.LoadScene("Screen" + AmarresMenu.pantalla);
    }
}
