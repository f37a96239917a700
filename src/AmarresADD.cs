/*
 * Runs a form like Amarres, but for a calculation that uses two angles. The inputs live in
 * AmarresADD's own static fields, so they persist across scene loads. Start restores them or
 * writes defaults depending on estasDeVuelta, and the dropdown and end-of-edit handlers keep
 * statics and fields in step. CalcularAmarresADD computes a result from friction, mass and both
 * angles, shows it rounded up, and stores a copy raised to at least 2000 in PlayerPrefs.
 * ImpresionADD saves the inputs and the raw result to PlayerPrefs and then loads a scene that can
 * read them after the switch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AmarresADD : MonoBehaviour
{
    public static int seleccionSuperficie;
    public static int seleccionSuelo;
    public static int seleccionTipoCarga;
    public static int valorSuperficie;
    public static int valorSuelo;
    public static int valorTipoCarga;
    /// <summary>
    /// Friction used by CalcularAmarresADD. It comes either from the surface table or from text
    /// typed into the field.
    /// </summary>
    public static float rozamiento;
    public static float masa;
    public static float angulo;
    public static float stf;
    public static float ancho;
    public static float alto;
    public static float angulob;
    public static bool estasDeVuelta;
    /// <summary>
    /// Raw result of the last CalcularAmarresADD call. ImpresionADD reads it after triggering that
    /// call.
    /// </summary>
    public static float resultado;
    /// <summary>
    /// Copy of the result raised to at least 2000 before it is saved as text under the key
    /// resultadoADD.
    /// </summary>
    public static float resultado_recomendado;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("seleccionSuperficie = " + AmarresADD.seleccionSuperficie);
        Debug.Log("seleccionSuelo = " + AmarresADD.seleccionSuelo);
        Debug.Log("rozamiento = " + AmarresADD.rozamiento);
        Debug.Log("masa = " + AmarresADD.masa);
        Debug.Log("angulo = " + AmarresADD.angulo);
        Debug.Log("stf = " + AmarresADD.stf);
        Debug.Log("ancho = " + AmarresADD.ancho);
        Debug.Log("alto = " + AmarresADD.alto);
        Debug.Log("angulo b = " + AmarresADD.angulob);
        if (AmarresADD.estasDeVuelta)
        {
            Debug.Log("estasDeVuelta true");
            GameObject objetoSuperficie = GameObject.Find("DropboxSuperficie");
            // Restores the surface index without raising the change event, so rozamiento keeps its
            // stored value and is not reset from the table.
            objetoSuperficie.GetComponent<Dropdown>().SetValueWithoutNotify(AmarresADD.seleccionSuperficie);
            GameObject.Find("InputRozamiento").GetComponent<InputField>().text = AmarresADD.rozamiento.ToString();
            GameObject.Find("InputMasa").GetComponent<InputField>().text = AmarresADD.masa.ToString();
            GameObject.Find("InputAngulo").GetComponent<InputField>().text = AmarresADD.angulo.ToString();
            GameObject.Find("InputAnguloB").GetComponent<InputField>().text = AmarresADD.angulob.ToString();
        }
        else
        {
            Debug.Log("estasDeVuelta false");

            // On the false path, the defaults 0.45, 1000, 70 and 70 go to fields and statics
            // alike, so a calculation run before any edit matches what is shown.
            InputField inputRozamiento = GameObject.Find("InputRozamiento").GetComponent<InputField>();
            Debug.Log("rozamiento_else_antes = " + inputRozamiento.text);
            inputRozamiento.text = 0.45f.ToString();
            AmarresADD.rozamiento = 0.45f;
            Debug.Log("rozamiento_else_despues = " + inputRozamiento.text);

            InputField inputMasa = GameObject.Find("InputMasa").GetComponent<InputField>();
            Debug.Log("masa_else_antes = " + inputMasa.text);
            inputMasa.text = "1000";
            AmarresADD.masa = 1000;
            Debug.Log("masa_else_despues = " + inputMasa.text);

            InputField inputAngulo = GameObject.Find("InputAngulo").GetComponent<InputField>();
            Debug.Log("anguloa_else_antes = " + inputAngulo.text);
            inputAngulo.text = "70";
            AmarresADD.angulo = 70f;
            Debug.Log("anguloa_else_despues = " + inputAngulo.text);

            InputField inputAnguloB = GameObject.Find("InputAnguloB").GetComponent<InputField>();
            Debug.Log("angulob_else_antes = " + inputAnguloB.text);
            inputAnguloB.text = "70";
            AmarresADD.angulob = 70f;
            Debug.Log("angulob_else_despuess = " + inputAnguloB.text);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AbrirAyudaRozamiento()
    {
        // These help scenes are ADD-specific. The statics carry the inputs back when this form is
        // loaded again.
        SceneManager.LoadScene("AyudaRozamientoADD");
    }

    public void AbrirAyudaMasa()
    {
        SceneManager.LoadScene("AyudaMasaADD");
    }

    public void AbrirAyudaAngulo()
    {
        SceneManager.LoadScene("AyudaAnguloADD");
    }

    public void AbrirAyudaAnguloB()
    {
        SceneManager.LoadScene("AyudaAngulobADD");
    }

    public void VolverMenuAmarresFree()
    {
        SceneManager.LoadScene("SeleccionAmarres");
    }

    public void VolverMenuAmarresPro()
    {
        SceneManager.LoadScene("SeleccionAmarresPro");
        SceneManager.LoadScene("SeleccionAmarres");
    }

    public void CambioValorTipoCarga()
    {
        GameObject objeto = GameObject.Find("DropboxTipoCarga");
        Debug.Log("Selección tipo de carga: " + objeto.GetComponent<Dropdown>().value);
        // Stored before the picture is swapped, so the index is kept even when no icon matches it.
        AmarresADD.seleccionTipoCarga = objeto.GetComponent<Dropdown>().value;
        RawImage imagenAmarre = GameObject.Find("ImageAmarre").GetComponent<RawImage>();
        // Indices 0–4 choose ADD_00 to ADD_04. Other indices keep the current picture.
        switch (AmarresADD.seleccionTipoCarga)
        {
            case 0:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ADD_00");
                break;
            case 1:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ADD_01");
                break;
            case 2:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ADD_02");
                break;
            case 3:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ADD_03");
                break;
            case 4:
                imagenAmarre.texture = Resources.Load<Texture2D>("iconos_cargas/ADD_04");
                break;
        }
    }

    public void CambioValorSuperficie()
    {
        GameObject objeto = GameObject.Find("DropboxSuperficie");
        Debug.Log("Selección superficie: " + objeto.GetComponent<Dropdown>().value);
        AmarresADD.seleccionSuperficie = objeto.GetComponent<Dropdown>().value;
        // Same surface-to-friction table as Amarres except index 13, which gives 0.7 here instead
        // of 0.55. Unknown indices leave rozamiento as it was.
        switch (AmarresADD.seleccionSuperficie)
        {
            case 0:
                AmarresADD.rozamiento = 0.45f;
                break;
            case 1:
                AmarresADD.rozamiento = 0.4f;
                break;
            case 2:
                AmarresADD.rozamiento = 0.3f;
                break;
            case 3:
                AmarresADD.rozamiento = 0.3f;
                break;
            case 4:
                AmarresADD.rozamiento = 0.3f;
                break;
            case 5:
                AmarresADD.rozamiento = 0.25f;
                break;
            case 6:
                AmarresADD.rozamiento = 0.2f;
                break;
            case 7:
                AmarresADD.rozamiento = 0.2f;
                break;
            case 8:
                AmarresADD.rozamiento = 0.15f;
                break;
            case 9:
                AmarresADD.rozamiento = 0.15f;
                break;
            case 10:
                AmarresADD.rozamiento = 0.45f;
                break;
            case 11:
                AmarresADD.rozamiento = 0.3f;
                break;
            case 12:
                AmarresADD.rozamiento = 0.2f;
                break;
            case 13:
                AmarresADD.rozamiento = 0.7f;
                break;
            case 14:
                AmarresADD.rozamiento = 0.6f;
                break;
            case 15:
                AmarresADD.rozamiento = 0.8f;
                break;
        }
        // The write-back lets the field show the table value, so a later end-of-edit reads that
        // value and not stale text.
        GameObject.Find("InputRozamiento").GetComponent<InputField>().text = AmarresADD.rozamiento.ToString();
    }

    public void AbrirPantallaInstruccion()
    {
        SceneManager.LoadScene("ScreenInstruccionADD");
    }

    public void AbrirPantallaReducir()
    {
        SceneManager.LoadScene("AyudaReducir");
    }

    public void AbrirPantallaFichaTecnica()
    {
        SceneManager.LoadScene("FichasTecnicasADD");
    }

    public void FinEdicionValorRozamiento()
    {
        GameObject objeto = GameObject.Find("InputRozamiento");
        // Empty or non-numeric text keeps the static and writes it back to the field.
        AmarresADD.rozamiento = CampoNumerico.Leer(objeto.GetComponent<InputField>(), AmarresADD.rozamiento);
    }

    public void FinEdicionValorMasa()
    {
        GameObject objeto = GameObject.Find("InputMasa");
        AmarresADD.masa = CampoNumerico.Leer(objeto.GetComponent<InputField>(), AmarresADD.masa);
    }

    public void FinEdicionValorAngulo()
    {
        InputField objeto = GameObject.Find("InputAngulo").GetComponent<InputField>();
        AmarresADD.angulo = CampoNumerico.Leer(objeto, AmarresADD.angulo);
        // Clamps after reading, so 95 becomes 90 and −3 becomes 0, and the field text is set to
        // match. An exact 0 is also rewritten.
        if (AmarresADD.angulo > 90f)
        {
            AmarresADD.angulo = 90;
            objeto.text = "90";
        }
        if (AmarresADD.angulo <= 0f)
        {
            AmarresADD.angulo = 0;
            objeto.text = "0";
        }
    }

    public void FinEdicionValorAnguloB()
    {
        Debug.Log("FinEdicionValorAnguloB");
        InputField objeto = GameObject.Find("InputAnguloB").GetComponent<InputField>();
        AmarresADD.angulob = CampoNumerico.Leer(objeto, AmarresADD.angulob);
        // Applies the same 0–90 clamp to the second angle.
        if (AmarresADD.angulob > 90f)
        {
            AmarresADD.angulob = 90;
            objeto.text = "90";
        }
        if (AmarresADD.angulob <= 0f)
        {
            AmarresADD.angulob = 0;
            objeto.text = "0";
        }
    }

    /// <summary>
    /// Reads the statics, not the fields. It writes back changed angles, the result text, both
    /// result statics and a PlayerPrefs entry.
    /// </summary>
    public void CalcularAmarresADD()
    {
        //Variables parciales
        float bloque1, bloque3;
        // Zero angles become 0.1 in the statics before conversion, so after an edit to 0 the
        // result uses 0.1° while the field still shows 0.
        if (AmarresADD.angulo == 0) AmarresADD.angulo = 0.1f;
        float angulo_rad_ADD = AmarresADD.angulo * Mathf.PI / 180.0f;
        if (AmarresADD.angulob == 0) AmarresADD.angulob = 0.1f;
        float angulob_rad_ADD = AmarresADD.angulob * Mathf.PI / 180.0f;
        Debug.Log("rozamiento = " + AmarresADD.rozamiento);
        Debug.Log("masa = " + AmarresADD.masa);
        Debug.Log("angulo alfa = " + AmarresADD.angulo);
        Debug.Log("angulo beta = " + AmarresADD.angulob);
        // Computed as (0.8 − 0.75 × friction) × masa × 9.81. With the defaults this is (0.8 −
        // 0.3375) × 9810 ≈ 4537.1.
        bloque1 = (0.8f - rozamiento * 0.75f * 1.0f) * AmarresADD.masa * 9.81f;
        Debug.Log("bloque1 = " + bloque1);
        // Computed as 2 × (cos α cos β + 0.75 × friction × sin α). With 70° for both angles this
        // is 2 × (0.1170 + 0.3172) ≈ 0.8683, and at 90° for both the cosine product drops to 0.
        bloque3 = 2.0f * (Mathf.Cos(angulo_rad_ADD) * Mathf.Cos(angulob_rad_ADD) + 0.75f * AmarresADD.rozamiento * Mathf.Sin(angulo_rad_ADD));
        Debug.Log("bloque3 = " + bloque3);
        // With the defaults, 4537.1 / 0.8683 / 10 ≈ 522.5, which is displayed rounded up as 523.
        resultado = bloque1 / bloque3 / 10;
        Debug.Log("Resultado amarres = " + resultado);
        Debug.Log("Resultado amarres redondeado = " + Mathf.CeilToInt(resultado));
        string resultado_string = Mathf.CeilToInt(resultado).ToString();
        GameObject.Find("TextResultado").GetComponent<Text>().text = "PRECISARÁ 4 TRINCAS DE UNA LC DE " + resultado_string + " (daN)*";
        resultado_recomendado = resultado;
        // The saved value has a floor of 2000, so the 522.5 example is stored as "2000" while the
        // screen shows 523. It is written as text using the current culture.
        if (resultado_recomendado <= 2000.0f) resultado_recomendado = 2000f;
        PlayerPrefs.SetString("resultadoADD", resultado_recomendado.ToString());

    }

    public void ImpresionADD()
    {
        // The inputs are saved before the calculation, so an angle of 0 is stored as 0 even though
        // CalcularAmarresADD then uses 0.1.
        PlayerPrefs.SetFloat("rozamientoADD", AmarresADD.rozamiento);
        PlayerPrefs.SetFloat("masaADD", AmarresADD.masa);
        PlayerPrefs.SetFloat("anguloA1ADD", AmarresADD.angulo);
        PlayerPrefs.SetFloat("anguloa2ADD", AmarresADD.angulob);
        PlayerPrefs.SetString("impresion", "ADD");
        // Runs the calculation so resultado is current before it is saved. This also rewrites
        // TextResultado and resultadoADD.
        CalcularAmarresADD();
        // Saves the raw result, not the copy raised to 2000.
        PlayerPrefs.SetFloat("add_resultado", AmarresADD.resultado);
        // The scene is loaded last, after every PlayerPrefs write above.
        SceneManager.LoadScene("ImpresionADD");
    }

}
