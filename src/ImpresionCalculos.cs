using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;


/// <summary>
/// Stores the AEB calculation inputs in PlayerPrefs under fixed keys, so they can be read back for
/// printing.
/// </summary>
public class ImpresionCalculos : MonoBehaviour
{
    /// <summary>
    /// These fields are assigned in the Inspector. If any is left empty, ImpresionAEB throws when
    /// it reads that field.
    /// </summary>
    public InputField rozamiento;
    public InputField masa;
    public InputField anguloA1;
    public InputField anguloA2;
    public InputField LCAmarre;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Stores each field's own text.
    /// </summary>
    public void ImpresionAEB()
    {
        PlayerPrefs.SetString("rozamientoAEB", rozamiento.text);
        PlayerPrefs.SetString("masaAEB", masa.text);
        PlayerPrefs.SetString("anguloA1AEB", anguloA1.text);
        // The key is spelled "anguloa2AEB" with a lowercase a. Any reader must use exactly this
        // spelling.
        PlayerPrefs.SetString("anguloa2AEB", anguloA2.text);
        PlayerPrefs.SetString("LCAmarreAEB", LCAmarre.text);

    }
}
