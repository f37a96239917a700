/*
 * Turns the device accelerometer into a tilt value every frame. Button handlers copy the rounded
 * magnitude of that value into an angle input field and into a static angle on Amarres or
 * AmarresAEB. Start must find both input fields before any Fijar handler runs. Each handler uses
 * whatever pitch the most recent Update left.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AccelerometerInput : MonoBehaviour
{
    private GameObject texto;
    private InputField miTexto;
    private GameObject textob;
    private InputField miTextob;
    public double pitch;

    // Use this for initialization
    void Start()
    {
        texto = GameObject.Find("InputAngulo");
        miTexto = texto.GetComponent<InputField>();
        textob = GameObject.Find("InputAnguloB");
        miTextob = textob.GetComponent<InputField>();
    }

    // Update is called once per frame
    void Update()
    {
        // Compares the x axis against the magnitude of y and z. Lying flat with x at 0 gives 0.
        // With x at −1 and y and z at 0, this is Atan2(1, 0), about 1.5708, which the next line
        // scales by 57.3 to about 90.0.
        float atan = Mathf.Atan2(-Input.acceleration.x, Mathf.Sqrt(Input.acceleration.y * Input.acceleration.y +
                                                                   Input.acceleration.z * Input.acceleration.z));
        pitch = atan * 57.3;
    }

    public void FijarValor(){
        // Rounds to two decimals, then drops the sign, so −28.656 becomes −28.66 and then 28.66.
        // The static is parsed back from the text just written, so field and static agree.
        float valor = Mathf.Round((float)pitch*100.0f)/100.0f;
        if (valor < 0) valor = valor*-1;
        miTexto.text = valor.ToString();
        Amarres.angulo = float.Parse(miTexto.text);
    }

    public void FijarValorBeta()
    {
        Debug.Log("FijarValorBeta");
        float valor = Mathf.Round((float)pitch * 100.0f) / 100.0f;
        if (valor < 0) valor = valor * -1;
        miTextob.text = valor.ToString();
        Amarres.angulob = float.Parse(miTextob.text);
    }

    public void FijarValorB(){
        float valor = Mathf.Round((float)pitch * 100.0f) / 100.0f;
        if (valor < 0) valor = valor * -1;
        miTextob.text = valor.ToString();
        AmarresAEB.angulob = float.Parse(miTextob.text);
    }

    public void FijarValor_AEB()
    {
        float valor = Mathf.Round((float)pitch * 100.0f) / 100.0f;
        if (valor < 0) valor = valor * -1;
        miTexto.text = valor.ToString();
        AmarresAEB.angulo = float.Parse(miTexto.text);
    }

    public void FijarValorB_AEB()
    {
        float valor = Mathf.Round((float)pitch * 100.0f) / 100.0f;
        if (valor < 0) valor = valor * -1;
        miTextob.text = valor.ToString();
        AmarresAEB.angulob = float.Parse(miTextob.text);
    }

}
