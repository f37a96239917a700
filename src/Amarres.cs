/*
 * Drives a form that computes a lashing count from friction, mass, an angle and an stf value.
 * Every input is kept in a static field, so the values survive loads of the help and info scenes
 * and are still there when this scene returns. Start either restores the dropdowns and fields from
 * those statics or, when estasDeVuelta is false, writes default values into both. The dropdown and
 * end-of-edit handlers keep statics and fields in step, and the angle handlers clamp to 0–90.
 * CalcularAmarresASED reads only the statics and writes the rounded-up count into TextResultado.
 * Each handler looks its scene objects up by name at call time.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class Amarres : MonoBehaviour
{
    /// <summary>
    /// Dropdown index of the surface. CambioValorSuperficie maps it to rozamiento, and Start
    /// restores the dropdown from it.
    /// </summary>
    public static int seleccionSuperficie;
    public static int seleccionSuelo;
    public static int seleccionTipoCarga;
    public static int valorSuperficie;
    public static int valorSuelo;
    public static int valorTipoCarga;
    public static float rozamiento;
    public static float masa;
    /// <summary>
    /// Angle in degrees, as CalcularAmarresASED converts it with PI/180. The end-of-edit handler
    /// keeps it within 0–90, and AccelerometerInput.FijarValor also writes it.
    /// </summary>
    public static float angulo;
    public static float angulob;
    public static float stf;
    /// <summary>
    /// Selects Start's branch: true restores the form from the statics, and false resets the form
    /// to defaults.
    /// </summary>
    public static bool estasDeVuelta;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("seleccionSuperficie = " + Amarres.seleccionSuperficie);
        Debug.Log("seleccionSuelo = " + Amarres.seleccionSuelo);
        Debug.Log("rozamiento = " + Amarres.rozamiento);
        Debug.Log("masa = " + Amarres.masa);
        Debug.Log("angulo = " + Amarres.angulo);
        Debug.Log("stf = " + Amarres.stf);
        // In this bool switch, the default label handles false and case true does the restore.
        switch (Amarres.estasDeVuelta) {
                              
            default:
                InputField inputRozamiento = GameObject.Find("InputRozamiento").GetComponent<InputField>();
                Debug.Log("rozamiento_else_antes = " + inputRozamiento.text);
                // Each default goes to both the field and the static, so a calculation run before
                // any edit uses the numbers on screen: 0.45, 1000, 70, 70 and 500.
                inputRozamiento.text = 0.45f.ToString();
                Amarres.rozamiento = 0.45f;
                Debug.Log("rozamiento_else_despues = " + inputRozamiento.text);

                InputField inputMasa = GameObject.Find("InputMasa").GetComponent<InputField>();
                Debug.Log("masa_else_antes = " + inputMasa.text);
                inputMasa.text = "1000";
                Amarres.masa = 1000;
                Debug.Log("masa_else_despues = " + inputMasa.text);

                InputField inputAngulo = GameObject.Find("InputAngulo").GetComponent<InputField>();
                Debug.Log("anguloa_else_antes = " + inputAngulo.text);
                inputAngulo.text = "70";
                Amarres.angulo = 70f;
                Debug.Log("anguloa_else_despues = " + inputAngulo.text);

                InputField inputAnguloB = GameObject.Find("InputAnguloB").GetComponent<InputField>();
                Debug.Log("angulob_else_antes = " + inputAnguloB.text);
                inputAnguloB.text = "70";
                Amarres.angulob = 70f;
                Debug.Log("angulob_else_despues = " + inputAnguloB.text);

                InputField inputSTF = GameObject.Find("InputSTF").GetComponent<InputField>();
                Debug.Log("stf_else_antes = " + inputSTF.text);
                inputSTF.text = "500";
                Amarres.stf = 500f;
                Debug.Log("stf_else_despues = " + inputSTF.text);
                break;
            case true:
                GameObject objetoSuperficie = GameObject.Find("DropboxSuperficie");
                // SetValueWithoutNotify restores the index without raising the change event. No
                // listener therefore re-derives rozamiento from the table, and a typed friction
                // value survives.
                objetoSuperficie.GetComponent<Dropdown>().SetValueWithoutNotify(Amarres.seleccionSuperficie);
                GameObject objetoTipoCarga = GameObject.Find("DropboxTipoCarga");
                Debug.Log("Selección tipo de carga: " + objetoTipoCarga.GetComponent<Dropdown>().value);
                // Unlike the line above, assigning value raises the dropdown's change event
                // whenever the index differs, so any listener on it runs.
                objetoTipoCarga.GetComponent<Dropdown>().value = Amarres.seleccionTipoCarga;
                // The fields are refilled after the dropdowns, so they show the stored statics
                // rather than anything derived during the restore.
                GameObject.Find("InputRozamiento").GetComponent<InputField>().text = Amarres.rozamiento.ToString();
                GameObject.Find("InputMasa").GetComponent<InputField>().text = Amarres.masa.ToString();
                GameObject.Find("InputAngulo").GetComponent<InputField>().text = Amarres.angulo.ToString();
                GameObject.Find("InputAnguloB").GetComponent<InputField>().text = Amarres.angulob.ToString();
                GameObject.Find("InputSTF").GetComponent<InputField>().text = Amarres.stf.ToString();
                break;
               
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each help, menu or info scene replaces this one. The statics keep the inputs for when the
    /// form is reopened.
    /// </summary>
    public void AbrirAyudaRozamiento()
    {
        SceneManager.LoadScene("AyudaRozamiento");
    }

    public void AbrirAyudaMasa()
    {
        SceneManager.LoadScene("AyudaMasa");
    }

    public void AbrirAyudaAngulo()
    {
        SceneManager.LoadScene("AyudaAngulo");
    }

    public void AbrirAyudaSTF()
    {
        SceneManager.LoadScene("AyudaSTF");
    }

    public void VolverMenuAmarresFree(){
        SceneManager.LoadScene("SeleccionAmarresFree");
    }

    public void VolverMenuAmarresPro()
    {
        SceneManager.LoadScene("SeleccionAmarresPro");
    }

    /// <summary>
    /// Stores the index before swapping the picture, so Start can put the dropdown back later.
    /// </summary>
    public void CambioValorTipoCarga(){
        GameObject objeto = GameObject.Find("DropboxTipoCarga");
        Debug.Log("Selección tipo de carga: " + objeto.GetComponent<Dropdown>().value);
        Amarres.seleccionTipoCarga = objeto.GetComponent<Dropdown>().value;
        RawImage imagenAmarre = GameObject.Find("ImageAmarre").GetComponent<RawImage>();
        // Indices 0–7 pick the icons ASED_00 to ASED_07. Any other index leaves the current
        // texture in place.
        switch(Amarres.seleccionTipoCarga){
            case 0:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_00");
                break;
            case 1:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_01");
                break;
            case 2:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_02");
                break;
            case 3:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_03");
                break;
            case 4:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_04");
                break;
            case 5:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_05");
                break;
            case 6:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_06");
                break;
            case 7:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ASED_07");
                break;
        }
    }

    public void CambioValorSuperficie(){
        GameObject objeto = GameObject.Find("DropboxSuperficie");
        Debug.Log("Selección superficie: " + objeto.GetComponent<Dropdown>().value);
        Amarres.seleccionSuperficie = objeto.GetComponent<Dropdown>().value;
        // Maps the surface index to friction, and several indices share a value (2, 3 and 4 all
        // give 0.3). An index outside 0–15 leaves rozamiento unchanged, and the field is still
        // rewritten from it.
        switch (Amarres.seleccionSuperficie){
            case 0:
                Amarres.rozamiento = 0.45f;
                break;
            case 1:
                Amarres.rozamiento = 0.4f;
                break;
            case 2:
                Amarres.rozamiento = 0.3f;
                break;
            case 3:
                Amarres.rozamiento = 0.3f;
                break;
            case 4:
                Amarres.rozamiento = 0.3f;
                break;
            case 5:
                Amarres.rozamiento = 0.25f;
                break;
            case 6:
                Amarres.rozamiento = 0.2f;
                break;
            case 7:
                Amarres.rozamiento = 0.2f;
                break;
            case 8:
                Amarres.rozamiento = 0.15f;
                break;
            case 9:
                Amarres.rozamiento = 0.15f;
                break;
            case 10:
                Amarres.rozamiento = 0.45f;
                break;
            case 11:
                Amarres.rozamiento = 0.3f;
                break;
            case 12:
                Amarres.rozamiento = 0.2f;
                break;
            case 13:
                Amarres.rozamiento = 0.55f;
                break;
            case 14:
                Amarres.rozamiento = 0.6f;
                break;
            case 15:
                Amarres.rozamiento = 0.8f;
                break;
        }
        // Writing the value back makes the field show the table value, so the next end-of-edit
        // reads that value and not older text.
        GameObject.Find("InputRozamiento").GetComponent<InputField>().text = Amarres.rozamiento.ToString();
    }

    public void AbrirPantallaInstruccion(){
        SceneManager.LoadScene("ScreenInstruccion");
    }

    public void AbrirPantallaFichaTecnica(){
        SceneManager.LoadScene("FichasTecnicas");
    }

    /// <summary>
    /// Empty or non-numeric text keeps the static and writes it back to the field. Parsing follows
    /// the current culture, as does the ToString used to fill the field.
    /// </summary>
    public void FinEdicionValorRozamiento(){
        GameObject objeto = GameObject.Find("InputRozamiento");
        Amarres.rozamiento = CampoNumerico.Leer(objeto.GetComponent<InputField>(), Amarres.rozamiento);
    }

    public void FinEdicionValorMasa()
    {
        GameObject objeto = GameObject.Find("InputMasa");
        Amarres.masa = CampoNumerico.Leer(objeto.GetComponent<InputField>(), Amarres.masa);
    }

    public void FinEdicionValorAngulo()
    {
        InputField objeto = GameObject.Find("InputAngulo").GetComponent<InputField>();
        Amarres.angulo = CampoNumerico.Leer(objeto, Amarres.angulo);
        // Clamps after reading, so 120 becomes 90 and −5 becomes 0, with the field text forced to
        // match. Exactly 0 also takes this path and is rewritten as "0".
        if (Amarres.angulo > 90f) {
            Amarres.angulo = 90;
            objeto.text = "90";
        }
        if (Amarres.angulo <= 0f)
        {
            Amarres.angulo = 0;
            objeto.text = "0";
        }
    }

    public void FinEdicionValorAnguloB()
    {
        InputField objeto = GameObject.Find("InputAnguloB").GetComponent<InputField>();
        // Uses the same 0–90 clamp as FinEdicionValorAngulo, for the second angle.
        Amarres.angulob = CampoNumerico.Leer(objeto, Amarres.angulob);
        if (Amarres.angulob > 90f)
        {
            Amarres.angulob = 90;
            objeto.text = "90";
        }
        if (Amarres.angulob <= 0f)
        {
            Amarres.angulob = 0;
            objeto.text = "0";
        }
    }

    public void FinEdicionValorSTF()
    {
        GameObject objeto = GameObject.Find("InputSTF");
        Amarres.stf = CampoNumerico.Leer(objeto.GetComponent<InputField>(), Amarres.stf);
    }

    /// <summary>
    /// Reads the statics, not the fields, so it sees whatever the handlers last stored.
    /// </summary>
    public void CalcularAmarresASED()
    {
        //Variables parciales
        float bloque1, nAmarres;
        // Factor of 0.8 minus the friction. Rozamiento 0.45 gives 0.35, and 0.8 or more gives zero
        // or less.
        float peso = 0.8f - rozamiento * 1.0f;
        float PesoCarga = Amarres.masa * 9.81f;
        // A zero angle becomes 0.1 so the sine in the divisor is not zero. This changes the static
        // itself, while the field still shows 0.
        if (Amarres.angulo == 0) Amarres.angulo = 0.1f;
        float angulo_rad = Amarres.angulo * Mathf.PI / 180.0f;
        //Operaciones
        bloque1 = 2.0f * Amarres.rozamiento * Mathf.Sin(angulo_rad) * (Amarres.stf * 10.0f);
        // Traced with the Start defaults: 0.35 × 9810 = 3433.5, and bloque1 = 2 × 0.45 × sin 70°
        // (0.9397) × 5000 ≈ 4228.6. The quotient is 0.812, and times 1.25 it is about 1.015.
        nAmarres = (peso * PesoCarga / bloque1) * 1.25f;
        //Comprobar resultados
        if (nAmarres <= 0.0f) nAmarres = 0;
        //Mostrar resultados
        Debug.Log("Resultado amarres = " + nAmarres);
        // CeilToInt rounds up, so 1.015 is shown as 2. A count that high friction made zero or
        // negative has already been set to 0 above.
        Debug.Log("Resultado amarres redondeado = " + Mathf.CeilToInt(nAmarres));
        string resultado = Mathf.CeilToInt(nAmarres).ToString();
        GameObject.Find("TextResultado").GetComponent<Text>().text = "Resultado: " + resultado + " amarres";

    }

}
