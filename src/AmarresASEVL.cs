/*
 * Holds the inputs of a calculator screen in static fields, so they outlive scene loads to help
 * pages and back, and turns them into a count of amarres. Start either copies those statics back
 * into the widgets or seeds defaults. Dropdown and end-of-edit handlers then write each change
 * back into the statics, clamping some values. CalcularAmarresASEVL reads the statics and writes
 * the rounded count to a text and to PlayerPrefs. ImpresionAS saves every input there before
 * opening the print scene, and the help buttons load scenes whose close handler sets estasDeVuelta
 * and reloads this one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class AmarresASEVL : MonoBehaviour
{
    /// <summary>
    /// Dropdown indices are kept static so they survive scene loads; seleccionTipoCarga is also
    /// read by AyudaInstruccionASEVL to pick its picture.
    /// </summary>
    public static int seleccionSuperficie;
    public static int seleccionSuelo;
    public static int seleccionTipoCarga;
    public static int valorSuperficie;
    public static int valorSuelo;
    public static int valorTipoCarga;
    /// <summary>
    /// Working inputs in the units the fields show; angulo is in degrees and CalcularAmarresASEVL
    /// converts it to radians.
    /// </summary>
    public static float rozamiento;
    public static float masa;
    public static float angulo;
    public static float stf;
    public static float lc;
    public static float largo;
    public static float alto;
    public static float ancho;

    /// <summary>
    /// Set to true by the ASEVL help and instruction scenes when they close; Start reads it to
    /// choose between restoring and defaulting, and nothing in this class sets it back to false.
    /// </summary>
    public static bool estasDeVuelta;
    //--------Color bloques -----//
    ColorBlock cPrincipal;
    ColorBlock cSecundario;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("seleccionSuperficie = " + seleccionSuperficie);
        Debug.Log("seleccionSuelo = " + seleccionSuelo);
        Debug.Log("rozamiento = " + rozamiento);
        Debug.Log("masa = " + masa);
        Debug.Log("angulo = " + angulo);
        Debug.Log("stf = " + stf);
        Debug.Log("lc = " + lc);
        Debug.Log("largo = " + largo);
        Debug.Log("alto = " + alto);
        // Coming back from a help screen: copy the stored values back into the widgets. The
        // surface is set without its change callback, which would overwrite rozamiento.
        if (estasDeVuelta)
        {
            Debug.Log("estasDeVuelta true");
            GameObject.Find("DropboxSuperficie").GetComponent<Dropdown>().SetValueWithoutNotify(seleccionSuperficie);
            GameObject dropboxTipoCarga = GameObject.Find("DropboxTipoCarga");
            Debug.Log("Selección tipo de carga: " + dropboxTipoCarga.GetComponent<Dropdown>().value);
            // Assigning value rather than using SetValueWithoutNotify raises the dropdown's change
            // event whenever the index differs from the current one.
            dropboxTipoCarga.GetComponent<Dropdown>().value = seleccionTipoCarga;
            // ToString follows the current culture, so decimals appear with the device's
            // separator, matching how the end-of-edit handlers parse them.
            GameObject.Find("InputRozamiento").GetComponent<InputField>().text = rozamiento.ToString();
            GameObject.Find("InputMasa").GetComponent<InputField>().text = masa.ToString();
            GameObject.Find("InputAngulo").GetComponent<InputField>().text = angulo.ToString();
            GameObject.Find("InputSTF").GetComponent<InputField>().text = stf.ToString();
            GameObject.Find("InputLargo").GetComponent<InputField>().text = largo.ToString();
            GameObject.Find("InputAlto").GetComponent<InputField>().text = alto.ToString();
            GameObject.Find("InputAncho").GetComponent<InputField>().text = ancho.ToString();
        }

        else
        {
            Debug.Log("estasDeVuelta false");
            // Each default is written to both the field and the static. 0.45 equals the friction
            // that surface index 0 gives in CambioValorSuperficie, while the surface dropdown
            // itself is left as the scene has it.
            GameObject.Find("InputRozamiento").GetComponent<InputField>().text = 0.45f.ToString();
            rozamiento = 0.45f;
            GameObject.Find("InputMasa").GetComponent<InputField>().text = "1000";
            masa = 1000;
            GameObject.Find("InputAngulo").GetComponent<InputField>().text = "70";
            angulo = 70;
            GameObject.Find("InputSTF").GetComponent<InputField>().text = "500";
            stf = 500;
            GameObject.Find("InputLargo").GetComponent<InputField>().text = "1";
            largo = 1;
            GameObject.Find("InputAlto").GetComponent<InputField>().text = "1";
            alto = 1;
            GameObject.Find("InputAncho").GetComponent<InputField>().text = "1";
            ancho = 1;
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    //------------------------------------------------------//
    //-------------------Métodos----------------------------//
    //------------------------------------------------------//

    public void AbrirAyudaRozamiento(){

        // Help loaders leave the statics untouched; the help scene's CerrarPantalla loads "Screen"
        // plus AmarresMenu.pantalla, which is "ScreenASEVL" when this screen was opened through
        // AmarresMenu.AbrirPantallaASEVL.
        SceneManager.LoadScene("AyudaRozamientoASEVL");
    }

    public void AbrirAyudaMasa(){

        SceneManager.LoadScene("AyudaMasaASEVL");
    }

        public void AbrirAyudaDimensionesASEVL(){

        SceneManager.LoadScene("AyudaDimensionesASEVL");
    }

    public void AbrirAyudaAngulo(){

        SceneManager.LoadScene("AyudaAnguloASEVL");
    }

    public void AbrirAyudaSTF(){

        SceneManager.LoadScene("AyudaSTFASEVL");
    }

    public void AbrirAyudaLC(){

        SceneManager.LoadScene("AyudaLCASEVL");
    }

     public void VolverMenuAmarresFree()
    {
        SceneManager.LoadScene("SeleccionAmarresFree");
    }

    public void VolverMenuAmarresPro()
    {
        SceneManager.LoadScene("SeleccionAmarresPro");
    }
    public void CambioValorTipoCarga()
    {
        GameObject dropboxTipoCarga = GameObject.Find("DropboxTipoCarga");
        Debug.Log("Selección tipo de carga: " + dropboxTipoCarga.GetComponent<Dropdown>().value);
        // Indices 0 to 7 each load the matching "iconos_cargas/ASEVL_0n" texture; any other index
        // is still stored but leaves the image as it was.
        seleccionTipoCarga = dropboxTipoCarga.GetComponent<Dropdown>().value;
        RawImage imagenAmarre = GameObject.Find("ImageAmarre").GetComponent<RawImage>();
        switch (seleccionTipoCarga)
        {
            case 0: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_00"); break;
            case 1: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_01"); break;
            case 2: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_02"); break;
            case 3: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_03"); break;
            case 4: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_04"); break;
            case 5: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_05"); break;
            case 6: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_06"); break;
            case 7: imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASEVL_07"); break;
        }
    }

    public void CambioValorSuperficie()
    {
        GameObject dropboxSuperficie = GameObject.Find("DropboxSuperficie");
        Debug.Log("Selección superficie: " + dropboxSuperficie.GetComponent<Dropdown>().value);
        // Sixteen surface indices map to a friction value, for example index 5 gives 0.25 and
        // index 13 gives 0.7. An index outside 0 to 15 keeps the previous rozamiento, yet the
        // field is still rewritten with it below.
        seleccionSuperficie = dropboxSuperficie.GetComponent<Dropdown>().value;
        switch (seleccionSuperficie)
        {
            case 0:rozamiento = 0.45f; break;    
            case 1:rozamiento = 0.4f; break;    
            case 2:rozamiento = 0.3f; break;    
            case 3:rozamiento = 0.3f; break;    
            case 4:rozamiento = 0.3f; break;    
            case 5:rozamiento = 0.25f; break;    
            case 6:rozamiento = 0.2f; break;    
            case 7:rozamiento = 0.2f; break;    
            case 8:rozamiento = 0.15f; break;    
            case 9:rozamiento = 0.15f; break;    
            case 10:rozamiento = 0.45f; break;    
            case 11:rozamiento = 0.3f; break;    
            case 12:rozamiento = 0.2f; break;    
            case 13:rozamiento = 0.7f; break;    
            case 14:rozamiento = 0.6f; break;    
            case 15:rozamiento = 0.8f; break;    
        }
        // Rewriting the field after the switch keeps it in step with the static, replacing
        // anything typed there before.
        GameObject.Find("InputRozamiento").GetComponent<InputField>().text = rozamiento.ToString();
    }

    public void AbrirPantallaInstruccion()
    {
        SceneManager.LoadScene("ScreenInstruccionASEVL");
    }
    public void AbrirPantallaFichaTecnica()
    {
        SceneManager.LoadScene("FichasTecnicasASEVL");
    }

    /// <summary>
    /// Empty or non-numeric text keeps the static and writes it back to the field, and numbers
    /// follow the device culture's decimal separator. The same holds for the other end-of-edit
    /// handlers.
    /// </summary>
    public void FinEdicionValorRozamiento(){
        rozamiento = CampoNumerico.Leer(GameObject.Find("InputRozamiento").GetComponent<InputField>(), rozamiento);
    }

    public void FinEdicionValorMasa(){
        masa = CampoNumerico.Leer(GameObject.Find("InputMasa").GetComponent<InputField>(), masa);
    }

    public void FinEdicionValorAngulo(){
        InputField inputAngulo = GameObject.Find("InputAngulo").GetComponent<InputField>();
        angulo = CampoNumerico.Leer(inputAngulo, angulo);
        // Clamps to 0..90 degrees, so 120 becomes 90 and -5 becomes 0; zero is allowed here, and
        // CalcularAmarresASEVL later raises it to 0.1.
        if(angulo > 90){
            angulo = 90;
            inputAngulo.text = "90";
        }
        if(angulo <= 0){
            angulo = 0;
            inputAngulo.text = "0";
        }
    }

    public void FinEdicionValorSTF(){
        stf = CampoNumerico.Leer(GameObject.Find("InputSTF").GetComponent<InputField>(), stf);
    }

        public void FinEdicionValorLC(){
        // STF is read from its field first, so the bounds follow the latest STF text even if that
        // field's own end-of-edit handler has not run.
        stf = CampoNumerico.Leer(GameObject.Find("InputSTF").GetComponent<InputField>(), stf);
        InputField inputLC = GameObject.Find("InputLC").GetComponent<InputField>();
        // Keeps lc between 2 and 10 times stf: with stf 500, 6000 is cut to 5000 and 800 is raised
        // to 1000. The upper test falls back to the stored lc on unreadable text, while the lower
        // test parses the field text with float.Parse.
        if(CampoNumerico.Leer(inputLC, lc) >= 10 * stf){
            inputLC.text = (10 * stf).ToString();
        }
        if(float.Parse(inputLC.text) <= 2 * stf){
            inputLC.text = (2 * stf).ToString();
        }
        // lc is read only after both clamps, so it matches what the field shows.
        lc = CampoNumerico.Leer(inputLC, lc);
    }

    public void FinEdicionValorLargo(){
        largo = CampoNumerico.Leer(GameObject.Find("InputLargo").GetComponent<InputField>(), largo);
    }

    public void FinEdicionValorAlto(){
        alto = CampoNumerico.Leer(GameObject.Find("InputAlto").GetComponent<InputField>(), alto);
    }

   public void CalcularAmarresASEVL(){
    // A zero angle is raised to 0.1 degrees so Sin(ang) is not zero in the divisors below; this
    // also changes the static angulo itself.
    if(angulo == 0){
        angulo = 0.1f;
    }
    float ang = angulo * Mathf.Deg2Rad;
    float F = masa * 9.81f;
    float result_STR;
    float result_LC;
    // With alto equal to largo, eje is 1 and calc1b is -0.2, which makes result_STR negative; only
    // a ratio above 1.25 gives a positive calc1b.
    float eje = (alto/largo);
    float calc1b = 0.8f * eje - 1;
    float calc1e = 0.6f * eje - 1;
    // Evaluated left to right as F divided by (2 * stf*10 * sin), then times calc1b and 1.25. With
    // the defaults (masa 1000, 70 degrees, stf 500, alto and largo 1), 9810 / 9397 ≈ 1.044, times
    // -0.2 and 1.25 ≈ -0.26, clamped below to 0. With alto 2, calc1b is 0.6 and the result is ≈
    // 0.78.
    result_STR = F / (2 * ((stf * 10) /*factor ce*/) * Mathf.Sin(ang)) * calc1b * 1.25f;
    result_LC = F / (2 * ((lc / 2 * 10 /*factor ce*/) * Mathf.Sin(ang)));
    if(result_STR <=0){
        result_STR = 0;
    }
    Debug.Log("Resultado amarres = " + result_STR);
    Debug.Log("Resultado amarres redondeado = " + Mathf.CeilToInt(result_STR));
    // CeilToInt rounds up, so any fraction adds a whole unit: 0.78 shows 1, and 1.01 shows 2.
    string rAmarre = Mathf.CeilToInt(result_STR).ToString();
    GameObject.Find("TextResultadoASEVL").GetComponent<Text>().text = "Evitar vuelco longitudinal : " + rAmarre +" amarres";
    // Stores the rounded count as a string under "resultadoAS" for the print scene that
    // ImpresionAS opens.
    PlayerPrefs.SetString("resultadoAS", rAmarre);

   }

   public void ImpresionAS(){
    // These keys are shared with the print scene. angulo is saved before CalcularAmarresASEVL
    // runs, so a 0 angle is stored as 0 even though the calculation uses 0.1.
    PlayerPrefs.SetFloat("rozamientoAS", rozamiento);
        PlayerPrefs.SetFloat("masaAS", masa);
        PlayerPrefs.SetFloat("anguloA1AS", angulo);
        PlayerPrefs.SetFloat("STF", stf);
        PlayerPrefs.SetFloat("LC", lc);
        PlayerPrefs.SetFloat("alto", alto);
        PlayerPrefs.SetFloat("ancho", ancho);
        PlayerPrefs.SetFloat("largo", largo);
        PlayerPrefs.SetString("impresion", "AS");
        // The calculation runs before the scene change, so "resultadoAS" is current when
        // ImpresionAS loads.
        CalcularAmarresASEVL();
        SceneManager.LoadScene("ImpresionAS");
   }
}
