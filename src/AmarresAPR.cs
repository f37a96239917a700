/*
 * Drives one Unity screen that gathers the inputs for a strap-pair count: friction coefficient,
 * mass, two angles and stf. It then computes how many pairs are needed, shows the count and stores
 * the inputs and the result in PlayerPrefs for a print scene. All values live in static fields so
 * they survive the scene loads to the help screens. Start either refills the fields from those
 * statics when estasDeVuelta is true or seeds defaults. Dropdown and end-edit callbacks update the
 * statics, CalcularAmarresAPR reads them, and ImpresionAPR saves them, runs the calculation and
 * then leaves the scene.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public class AmarresAPR : MonoBehaviour
{
    /// <summary>
    /// Statics outlive SceneManager.LoadScene, which destroys this component along with the scene,
    /// so values entered here are still there when the screen is reopened.
    /// </summary>
    public static int seleccionSuperficie, seleccionSuelo, seleccionTipoCarga;
    public static int valorSuperficie, valorSuelo, valorTipoCarga;
    public static float rozamiento;
    public static float masa;
    public static float angulo, angulob, stf;
    public static float ancho;
    public static float alto;
    /// <summary>
    /// Chooses in Start between restoring the stored values into the UI and writing the default
    /// values.
    /// </summary>
    public static bool estasDeVuelta = false;

    /// <summary>
    /// The unrounded quotient from CalcularAmarresAPR; the displayed count is its ceiling.
    /// </summary>
    public static float resultado;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("seleccionSuperficie = " + seleccionSuperficie);
        Debug.Log("seleccionSuelo = " + seleccionSuelo);
        Debug.Log("rozamiento = " + rozamiento);
        Debug.Log("masa = " + masa);
        Debug.Log("angulo = " + angulo);
        Debug.Log("angulob = " + angulob);
        Debug.Log("stf = " + stf);
        Debug.Log("ancho = " + ancho);
        Debug.Log("alto = " + alto);

        //si venimos de las pantallas de ayuda se rellenan los campos con las variables
        //estáticas almacenadas
        if (estasDeVuelta == true)
        {
            Debug.Log("estasDeVuelta true");
            // SetValueWithoutNotify changes the shown option without raising onValueChanged, so no
            // dropdown listener runs and overwrites the restored values.
            GameObject.Find("DropboxSuperficie").GetComponent<Dropdown>().SetValueWithoutNotify(seleccionSuperficie);
            GameObject.Find("InputRozamiento").GetComponent<InputField>().text = rozamiento.ToString();
            GameObject.Find("InputMasa").GetComponent<InputField>().text = masa.ToString();
            GameObject.Find("InputAngulo").GetComponent<InputField>().text = angulo.ToString();
            GameObject.Find("InputAngulob").GetComponent<InputField>().text = angulob.ToString();
            GameObject.Find("InputSTF").GetComponent<InputField>().text = stf.ToString();
        }
        //si es la primera vez que se entra a estas pantallas introducimos valores de defecto
        else
        {
            Debug.Log("estasDeVuelta false");
            // Each default goes into both the field text and its static, so a calculation made
            // without any edits uses exactly what the screen shows. The 0.45 friction matches
            // surface option 0 in CambioValorSuperficie.
            GameObject.Find("InputRozamiento").GetComponent<InputField>().text = 0.45f.ToString();
            rozamiento = 0.45f;
            GameObject.Find("InputMasa").GetComponent<InputField>().text = "1000";
            masa = 1000;
            GameObject.Find("InputAngulo").GetComponent<InputField>().text = "70";
            angulo = 70;
            GameObject.Find("InputAngulob").GetComponent<InputField>().text = "25";
            angulob = 25;
            GameObject.Find("InputSTF").GetComponent<InputField>().text = "2500";
            stf = 2500;
        }
    }



    void Update()
    {
        
    }

    /// <summary>
    /// Each help loader replaces this scene with another one, so only the static fields carry the
    /// entered values across.
    /// </summary>
    public void AbrirAyudaRozamiento()
    {
       
        SceneManager.LoadScene("AyudaRozamientoAPR");
    }
    public void AbrirAyudaMasa()
    {
      
        SceneManager.LoadScene("AyudaMasaAPR");
    }
    public void AbrirAyudaAngulo()
    {
     
        SceneManager.LoadScene("AyudaAnguloAPR");
    }
    public void AbrirAyudaAngulob()
    {
     
        SceneManager.LoadScene("AyudaAngulobAPR");
    }
    public void AbrirAyudaSTF()
    {
    
        SceneManager.LoadScene("AyudaSTFAPR");
    }
    public void AbrirAyudaLC()
    {
      
        SceneManager.LoadScene("AyudaLCAPR");
    }

    public void VolverMenuAmarresFree()
    {

        SceneManager.LoadScene("SeleccionAmarresFree");
    }
    public void VolverMenuAmarresPro()
    {

        SceneManager.LoadScene("SeleccionAmarres");
    }

    public void CambioValorTipoCarga()
    {
      

        // GameObject.Find looks the object up by name on every call and returns null if no active
        // object has that name, which makes the next line throw.
        GameObject dropdown = GameObject.Find("DropboxTipoCarga");
        Debug.Log("Selección tipo de carga: " + dropdown.GetComponent<Dropdown>().value);
        seleccionTipoCarga = dropdown.GetComponent<Dropdown>().value;

        RawImage imagenAmarre = GameObject.Find("ImageAmarre").GetComponent<RawImage>();
  
        // Indexes 0 to 7 select the textures APR_00 to APR_07. Any other index leaves the current
        // texture as it is.
        switch (seleccionTipoCarga)
        {
            case 0:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_00");
                break;
            case 1:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_01");
                break;
            case 2:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_02");
                break;
            case 3:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_03");
                break;
            case 4:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_04");
                break;
            case 5:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_05");
                break;
            case 6:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_06");
                break;
            case 7:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/APR_07");
                break;

        }
    }

    public void CambioValorSuperficie()
    {
    
        GameObject dropdown = GameObject.Find("DropboxSuperficie");
        Debug.Log("Selección superficie: " + dropdown.GetComponent<Dropdown>().value);
        seleccionSuperficie = dropdown.GetComponent<Dropdown>().value;
        
        // Maps the surface option to a friction coefficient. For example, option 13 gives 0.7 and
        // option 5 gives 0.25. An index outside 0 to 15 keeps the previous rozamiento, but it is
        // still written back to the field below.
        switch (seleccionSuperficie)
        {
            case 0:
                rozamiento = 0.45f;
                break;
            case 1:
                rozamiento = 0.40f;
                break;
            case 2:
                rozamiento = 0.30f;
                break;
            case 3:
                rozamiento = 0.30f;
                break;
            case 4:
                rozamiento = 0.30f;
                break;
            case 5:
                rozamiento = 0.25f;
                break;
            case 6:
                rozamiento = 0.20f;
                break;
            case 7:
                rozamiento = 0.20f;
                break;
            case 8:
                rozamiento = 0.15f;
                break;
            case 9:
                rozamiento = 0.15f;
                break;
            case 10:
                rozamiento = 0.45f;
                break;
            case 11:
                rozamiento = 0.30f;
                break;
            case 12:
                rozamiento = 0.20f;
                break;
            case 13:
                rozamiento = 0.7f;
                break;
            case 14:
                rozamiento = 0.6f;
                break;
            case 15:
                rozamiento = 0.8f;
                break;
        }
        // Shows the table value in the field. A later manual edit overrides it through
        // FinEdicionValorRozamiento.
        GameObject.Find("InputRozamiento").GetComponent<InputField>().text = rozamiento.ToString();
    }

    public void AbrirPantallaInstruccion()
    {

       
        SceneManager.LoadScene("ScreenInstruccionAPR");
    }

    public void AbrirPantallaReducir() {

      
        SceneManager.LoadScene("AyudaReducir");
    }

    public void AbrirPantallaFichaTecnica()
    {

        
        SceneManager.LoadScene("FichasTecnicasAPR");
    }

    public void FinEdicionValorRozamiento()
    {
        GameObject go = GameObject.Find("InputRozamiento");
        InputField field = go.GetComponent<InputField>();
        // Empty or non-numeric text keeps rozamiento and writes it back to the field; the decimal
        // separator is the current culture's.
        rozamiento = CampoNumerico.Leer(field, rozamiento);
    }
    
    /// <summary>
    /// Mass, stf, ancho and alto are stored as Leer returns them, with no range limits. Among these
    /// handlers, only the two angles are clamped.
    /// </summary>
    public void FinEdicionValorMasa()
    {
        GameObject go = GameObject.Find("InputMasa");
        InputField field = go.GetComponent<InputField>();
        
        masa = CampoNumerico.Leer(field, masa);
    }
    
    public void FinEdicionValorAngulo()
    {
        GameObject go = GameObject.Find("InputAngulo");
        InputField field = go.GetComponent<InputField>();
        angulo = CampoNumerico.Leer(field, angulo);
        // Clamps the angle to 0 through 90. For example, 120 becomes 90 and -5 becomes 0, and the
        // field text is corrected to match.
        if (angulo > 90)
        {
            angulo = 90;
            field.text = "90";
        }

        if(angulo <= 0)
        {
            angulo = 0;
            field.text = "0";
        }    

    }
    
    public void FinEdicionValorAngulob()
    {
        GameObject go = GameObject.Find("InputAngulob");
        InputField field = go.GetComponent<InputField>();

        angulob = CampoNumerico.Leer(field, angulob);
        if (angulob > 90)
        {
            angulob = 90;
            field.text = "90";
        }

        if (angulob <= 0)
        {
            angulob = 0;
            field.text = "0";
        }
    }
    
    public void FinEdicionValorSTF()
    {
        GameObject go = GameObject.Find("InputSTF");
        InputField field = go.GetComponent<InputField>();
        stf = CampoNumerico.Leer(field, stf);
    }

    public void FinEdicionValorAncho()
    {
        GameObject go = GameObject.Find("InputAncho");
        InputField field = go.GetComponent<InputField>();
        
        ancho = CampoNumerico.Leer(field, ancho);
    }
    
    public void FinEdicionValorAlto()
    {
        GameObject go = GameObject.Find("InputAlto");
        InputField field = go.GetComponent<InputField>();
        
        alto = CampoNumerico.Leer(field, alto);
    }

    public void CalcularAmarresAPR()
    {

        // A zero angle becomes 0.1 before the trigonometry. The change stays in the static, but
        // the input field still shows 0.
        if (angulo == 0){
            angulo = 0.1f;
        }
        if (angulob == 0)
        {
            angulob = 0.1f;
        }

        float anguloRadianes, numerador, denominador;

        // Degrees to radians, as Mathf.Sin and Mathf.Cos expect. For example, 70° gives about
        // 1.2217 rad.
        anguloRadianes = angulo * Mathf.PI / 180;
        float angulobRadianes = angulob * Mathf.PI / 180;

        //Formula del documento técnico Cintas uretano APR = masa * 9,81 * (0,8-0,75 * rozamiento) / / (2 * stf * 10 / 4 * (sen(angulo * pi / 180) * 0,75 * rozamiento + cos(angulo * pi / 180) * cos(angulob * pi / 180)))

        numerador = masa * 9.81f * (0.8f - 0.75f * rozamiento);
        // This is the denominator of the formula above with 2 * stf * 10 / 4 multiplied into both
        // terms. With the defaults (rozamiento 0.45, masa 1000, angles 70 and 25, stf 2500), the
        // numerator is 9810 * 0.4625 = 4537.1. The denominator is 12500 * (0.9397 * 0.3375 +
        // 0.3420 * 0.9063) ≈ 7839. When stf is 0 the denominator is 0 and resultado is not a
        // finite number.
        denominador = (2 * stf * 10 / 4 * Mathf.Sin(anguloRadianes) * 0.75f * rozamiento + 2 * stf * 10 / 4 * Mathf.Cos(anguloRadianes) * Mathf.Cos(angulobRadianes));
        // With the defaults above, resultado ≈ 0.579.
        resultado = numerador / denominador;

        //print parametros
        Debug.Log("Resultado bloque1 = " + numerador);
        Debug.Log("Resultado bloque2 = " + denominador);
        Debug.Log("Resultado amarres = " + resultado);
        Debug.Log("Resultado amarres redondeado = " + Mathf.CeilToInt(resultado));

        // Rounds up so that a fractional need still counts as a whole extra pair. For example,
        // 0.579 becomes 1 and 2.01 becomes 3, while an exact 3.0 stays 3.
        string resultadoCuantasCintas = Mathf.CeilToInt(resultado).ToString();

        // Only the rounded-up count is shown on screen; the raw quotient goes to the log and,
        // through ImpresionAPR, to PlayerPrefs.
        GameObject.Find("TextResultado").GetComponent<Text>().text = "PARES DE CINTAS NECESARIAS: "+ resultadoCuantasCintas + " PARES.";

        //print parametros
        Debug.Log("seleccionSuperficie = " + seleccionSuperficie);
        Debug.Log("seleccionSuelo = " + seleccionSuelo);
        Debug.Log("rozamiento = " + rozamiento);
        Debug.Log("masa = " + masa);
        Debug.Log("angulo = " + angulo);
        Debug.Log("angulob = " + angulob);
        Debug.Log("lc = " + stf);

        // Stores the rounded count as a string. PlayerPrefs keeps it after this scene is unloaded,
        // so the print scene can read it.
        PlayerPrefs.SetString("resultadoAPR", resultadoCuantasCintas);


    }
    /// <summary>
    /// The inputs are saved before CalcularAmarresAPR runs, so an angle of 0 is saved as 0 even
    /// though the calculation uses 0.1. The scene is loaded last so that every key is set before
    /// the print scene starts.
    /// </summary>
    public void ImpresionAPR()
    {


        PlayerPrefs.SetFloat("rozamientoAPR", rozamiento);
        PlayerPrefs.SetFloat("masaAPR", masa);
        PlayerPrefs.SetFloat("anguloaAPR", angulo);
        PlayerPrefs.SetFloat("angulobAPR", angulob);
        // stf is saved under the key LCAmarreAPR, and the log in CalcularAmarresAPR labels it lc.
        PlayerPrefs.SetFloat("LCAmarreAPR", stf);
        PlayerPrefs.SetString("impresion", "APR");

        //  obtener Resultado
        CalcularAmarresAPR();

        // Saves the unrounded float next to the rounded string that CalcularAmarresAPR already
        // stored under resultadoAPR.
        PlayerPrefs.SetFloat("resultadoAPR_valor", resultado);
        SceneManager.LoadScene("ImpresionAPR");
        
    }

}
