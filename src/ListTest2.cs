using Paroxe.PdfRenderer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ListTest2 : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

/// <summary>
/// Takes the first 17 characters of the row text as the sheet code. For example, "FGV-ME-016-GVA-VI
/// ME-Metal..." becomes "FGV-ME-016-GVA-VI.pdf". Text shorter than 17 characters makes Substring
/// throw.
/// </summary>
public void ClicButton()
    {
        Debug.Log("Selección de archivo.");
        Text textoLocal = GetComponentInParent<Text>();
        Debug.Log("Texto... " + textoLocal.text);
        Debug.Log("Substring... " + textoLocal.text.Substring(0,17));

        // The key must be written before the scene loads, because PDF_CompartirFicha reads it in
        // Start.
        PlayerPrefs.SetString("pdf", (textoLocal.text.Substring(0,17)+".pdf"));
         // Cargar escena
        SceneManager.LoadScene("PDF_Ficha");


    }

}
