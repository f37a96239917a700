/*
 * Shows a saved load calculation as a printable summary and lets the user share it as an image or
 * go back. Start reads the "impresion" preference to pick one of four calculation types (AEB, ADD,
 * APR, AS), then fills three Text fields from stored preference values: the inputs, the formula
 * with those inputs written in, and the stored result. Start then requests a screenshot whose file
 * name includes that type. CompartirCalculo later shares a file with the same name, and Cerrar
 * uses the same type to choose the scene to return to. The Tiempo coroutine shows the share and
 * close buttons after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using NatShare;
using UnityEngine.SceneManagement;

public class ImpresionCalculosFinal : MonoBehaviour
{
    /// <summary>
    /// datosIntroducidos gets the input list, despliegue the formula text, and resultado has the
    /// stored result appended to whatever text it already holds.
    /// </summary>
    public Text datosIntroducidos;
    public Text despliegue;
    public Text resultado;
    public Button compartir;
    public Button cerrar;
    string textoDatos;
    /// <summary>
    /// Kept as a field because Cerrar reads it long after Start has run.
    /// </summary>
    string queImprimir;
    // Start is called before the first frame update
    void Start()
    {
        // A missing or unknown value matches no branch below, so no text is filled in and Tiempo
        // never starts, but the screenshot is still requested.
        queImprimir = PlayerPrefs.GetString("impresion");
        if (queImprimir.Equals("AEB"))
        {
            
            textoDatos = "DATOS INTRODUCIDOS:\n\n";
            // PlayerPrefs.GetFloat returns 0 for a key that was never saved, so a missing input
            // shows as 0 rather than failing.
            textoDatos = textoDatos + "m = masa(kg) = " + PlayerPrefs.GetFloat("masaAEB") + "\n";
            textoDatos = textoDatos + "µ = rozamiento = " + PlayerPrefs.GetFloat("rozamientoAEB") + "\n";
            // Multiplying by 10 converts daN to N, so a stored LC of 500 is shown as FR = 5000.
            textoDatos = textoDatos + "FR (daN) = LC (daN) * 10 = " + (PlayerPrefs.GetFloat("LCAmarreAEB")*10) + "\n";
            textoDatos = textoDatos + "α1 = " + PlayerPrefs.GetFloat("anguloA1AEB") + "\n";
            textoDatos = textoDatos + "β = β1 = β2 = " + PlayerPrefs.GetFloat("anguloa2AEB") + "\n";

            datosIntroducidos.text = textoDatos;

            despliegue.text= "DESPLIEGUE DE LA FÓRMULA:\n \n";
            // Only the text of the formula is built here; the number after "=" is read back from
            // "resultadoAEB_valor" and is not computed from the values written in.
            despliegue.text = despliegue.text+"n ≥ ("+PlayerPrefs.GetFloat("masaAEB")+" * 9,81 * (0,5 - 1 * 0,75 * "+PlayerPrefs.GetFloat("rozamientoAEB")+")) / ("+PlayerPrefs.GetFloat("LCAmarreAEB")+" * 10 * (cos("+PlayerPrefs.GetFloat("anguloA1AEB")+") * sen("+PlayerPrefs.GetFloat("anguloa2AEB")+") + cos(0) * sen ("+PlayerPrefs.GetFloat("anguloa2AEB")+") * sen(90) + 0,75 * "+PlayerPrefs.GetFloat("rozamientoAEB")+" * sen("+PlayerPrefs.GetFloat("anguloA1AEB")+") + 0,75 * "+PlayerPrefs.GetFloat("rozamientoAEB")+" * sen(0))))" + " = " + PlayerPrefs.GetFloat("resultadoAEB_valor");

            // Appends rather than assigns, so any text already on resultado in the scene stays in
            // front of the result.
            resultado.text += PlayerPrefs.GetString("resultadoAEB");
            // Starts Tiempo by name; it keeps running until this object is destroyed.
            StartCoroutine("Tiempo");
        }
        else if (queImprimir.Equals("ADD"))
        {
            textoDatos = "DATOS INTRODUCIDOS:\n\n";
            textoDatos = textoDatos + "m = masa(kg) = " + PlayerPrefs.GetFloat("masaADD") + "\n";
            textoDatos = textoDatos + "µ = rozamiento = " + PlayerPrefs.GetFloat("rozamientoADD") + "\n";
            textoDatos = textoDatos + "α = " + PlayerPrefs.GetFloat("anguloA1ADD") + "\n";
            textoDatos = textoDatos + "β = " + PlayerPrefs.GetFloat("anguloa2ADD") + "\n";

            datosIntroducidos.text = textoDatos;

            despliegue.text = "DESPLIEGUE DE LA FÓRMULA:\n \n";
            // The value after "=" comes from "add_resultado", while the final result line below
            // reads the separate string key "resultadoADD".
            despliegue.text = despliegue.text + "FR ≥ (" + PlayerPrefs.GetFloat("masaADD") + " * 9,81 * (0,8 – (" + PlayerPrefs.GetFloat("rozamientoADD") + " * 0,75 * 1))) / (2 * (cos(" + PlayerPrefs.GetFloat("anguloA1ADD") + ") * cos(" + PlayerPrefs.GetFloat("anguloa2ADD") + ") + " + PlayerPrefs.GetFloat("rozamientoADD") + " * 0,75 * sen(" + PlayerPrefs.GetFloat("anguloA1ADD") + "))) / 10 = " +  PlayerPrefs.GetFloat("add_resultado");

            resultado.text +=  PlayerPrefs.GetString("resultadoADD");
            // Only this branch appends a unit to the result.
            resultado.text += " daN";
            StartCoroutine("Tiempo");
        }
        else if (queImprimir.Equals("APR"))
        {
            textoDatos = "DATOS INTRODUCIDOS:\n\n";
            textoDatos = textoDatos + "m = masa(kg) = " + PlayerPrefs.GetFloat("masaAPR") + "\n";
            textoDatos = textoDatos + "µ = rozamiento = " + PlayerPrefs.GetFloat("rozamientoAPR") + "\n";
            textoDatos = textoDatos + "LC(daN) = " + PlayerPrefs.GetFloat("LCAmarreAPR") + "\n";
            textoDatos = textoDatos + "α = " + PlayerPrefs.GetFloat("anguloaAPR") + "\n";
            textoDatos = textoDatos + "β = " + PlayerPrefs.GetFloat("angulobAPR") + "\n";

            datosIntroducidos.text = textoDatos;

            despliegue.text = "DESPLIEGUE DE LA FÓRMULA:\n \n";
            // The numeric result is read from "resultadoAPR_valor", a separate key from the
            // "resultadoAPR" string used for the result line.
            despliegue.text = despliegue.text + "n ≥ ("+PlayerPrefs.GetFloat("masaAPR") + " * 9,81 * (0,8 - 0,75 * "+PlayerPrefs.GetFloat("rozamientoAPR")+"* 1)/(2 *"+PlayerPrefs.GetFloat("LCAmarreAPR") +" * 10 * sen(" + PlayerPrefs.GetFloat("anguloaAPR") +" * 0,75 * "+ PlayerPrefs.GetFloat("rozamientoAPR") +" + 2 * " + PlayerPrefs.GetFloat("LCAmarreAPR") + " * 10 * cos(" + PlayerPrefs.GetFloat("anguloaAPR") + ") * cos(" + PlayerPrefs.GetFloat("angulobAPR") + ") = " + PlayerPrefs.GetFloat("resultadoAPR_valor");

            resultado.text += PlayerPrefs.GetString("resultadoAPR");
            StartCoroutine("Tiempo");
        }
        else if (queImprimir.Equals("AS"))
        {
            textoDatos = "DATOS INTRODUCIDOS:\n\n";
            textoDatos = textoDatos + "m = masa(kg) = " + PlayerPrefs.GetFloat("masaAS") + "\n";
            textoDatos = textoDatos + "µ = rozamiento = " + PlayerPrefs.GetFloat("rozamientoAS") + "\n";
            // STF and LC are stored in daN and shown in N, so an STF of 400 appears as 4000 N.
            textoDatos = textoDatos + "STF(daN) * 10 = " + (PlayerPrefs.GetFloat("STF") * 10) + " N \n";
            textoDatos = textoDatos + "LC(daN) * 10 = " + (PlayerPrefs.GetFloat("LC") * 10) + " N \n";
            textoDatos = textoDatos + "α = " + PlayerPrefs.GetFloat("anguloA1AS") + "\n";
            textoDatos = textoDatos + "Alto(m) = " + PlayerPrefs.GetFloat("alto") + "/ Ancho(m) = " + PlayerPrefs.GetFloat("ancho") + "/ Largo(m) = " + PlayerPrefs.GetFloat("largo");

            datosIntroducidos.text = textoDatos;

            despliegue.text = "DESPLIEGUE DE LA FÓRMULA PARA EVITAR:\n \n";
            // Each of the five lines pairs one check's formula text with its own stored result key
            // (asevl, asevt1, asevt2, asedl, asedt).
            despliegue.text = despliegue.text + "VUELCO LONG. (Cx=0,8 y Fs=1,25) ->  ((" + PlayerPrefs.GetFloat("masaAS") + " * 9,81) * (0.8 * " + PlayerPrefs.GetFloat("alto") + " - 1 * " + PlayerPrefs.GetFloat("largo") + ")  / ((2 * " + (PlayerPrefs.GetFloat("STF") * 10) + " * sen(" + PlayerPrefs.GetFloat("anguloA1AS") + ") * " + PlayerPrefs.GetFloat("largo") + ")) * 1,25 = " + PlayerPrefs.GetFloat("asevl_resultado") + "\n";

            despliegue.text = despliegue.text + "VUELCO TRANSV. (Ft=STF, Cy=0,5 y Fs=1,10) ->  ((" + PlayerPrefs.GetFloat("masaAS") + " * 9,81) / ((2 * " + (PlayerPrefs.GetFloat("STF") * 10) + " * sen(" + PlayerPrefs.GetFloat("anguloA1AS") + "))) * (0,5 * (" + PlayerPrefs.GetFloat("alto") + "/" + PlayerPrefs.GetFloat("ancho") +") – 1)) * 1,1 = " + PlayerPrefs.GetFloat("asevt1_resultado") + "\n";

            // Here the force is shown as LC in N followed by "/2", so an LC of 500 appears as
            // 5000/2.
            despliegue.text = despliegue.text + "VUELCO TRANSV. (Ft=LC/2, Cy=0,6 y Fs=1,10) ->  ((" + PlayerPrefs.GetFloat("masaAS") + " * 9,81) / ((2 * " + ((PlayerPrefs.GetFloat("LC") * 10)) + "/2 * sen(" + PlayerPrefs.GetFloat("anguloA1AS") + "))) * (0,6 * (" + PlayerPrefs.GetFloat("alto") + "/" + PlayerPrefs.GetFloat("ancho") + ") – 1)) * 1,1 = " + PlayerPrefs.GetFloat("asevt2_resultado") + "\n";

            // Unlike the tipping lines, STF is written raw here with " * 10" added as text, so 400
            // appears as "400 * 10".
            despliegue.text = despliegue.text + "DESLIZ. LONG. (Cx=0,8 y Fs=1,25)-> ((0,8 - (" + PlayerPrefs.GetFloat("rozamientoAS") + " * 1)) * " + PlayerPrefs.GetFloat("masaAS") + " * 9,81) / (2 * " + PlayerPrefs.GetFloat("rozamientoAS") + " * sen(" + PlayerPrefs.GetFloat("anguloA1AS") + ") * " + PlayerPrefs.GetFloat("STF") + " * 10) * 1,25 = " + PlayerPrefs.GetFloat("asedl_resultado") + "\n";

            despliegue.text = despliegue.text + "DESLIZ. TRANSV. (Cy=0,5 y Fs=1,10)-> ((0,5 - (" + PlayerPrefs.GetFloat("rozamientoAS") + " * 1)) * " + PlayerPrefs.GetFloat("masaAS") + " * 9,81) / (2 * " + PlayerPrefs.GetFloat("rozamientoAS") + " * sen(" + PlayerPrefs.GetFloat("anguloA1AS") + ") * " + PlayerPrefs.GetFloat("STF") + " * 10) * 1,10 = " + PlayerPrefs.GetFloat("asedt_resultado") + "\n";


            resultado.text += PlayerPrefs.GetString("resultadoAS"); 
            StartCoroutine("Tiempo");
        }

        // Requested during Start, before the first pass of Tiempo, which waits 2 seconds and then
        // sets the buttons active. The second argument scales the image to four times the screen
        // resolution.
        ScreenCapture.CaptureScreenshot("impresion" + PlayerPrefs.GetString("impresion") + ".png", 4);
        Debug.Log("Guardado en... " + Application.persistentDataPath + "/impresion" + PlayerPrefs.GetString("impresion") + ".png");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void CompartirCalculo()
    {
        // Builds the same file name that Start passed to CaptureScreenshot, placed under
        // persistentDataPath.
        string rutaArchivo = Application.persistentDataPath + "/impresion" + PlayerPrefs.GetString("impresion") + ".png";
        Debug.Log("archivo... " + rutaArchivo);
        Debug.Log("rutaArchivo = " + rutaArchivo);

        // The payload is built with null arguments, and the image is added inside a using block,
        // so the payload is disposed as soon as the block ends.
        using (var share = new SharePayload(null, null))
        {
            share.AddMedia(rutaArchivo);
        }
    }

    public void Cerrar()
    {
        // Relies on Start having set queImprimir; if it matched no type, nothing happens and the
        // scene stays open.
        if (queImprimir.Equals("APR"))
        {
            // The static flag on the target screen's class is set before loading, so it already
            // holds true when that scene's scripts start.
            AmarresAPR.estasDeVuelta = true;
            SceneManager.LoadScene("ScreenAPR_GV");
        }
        else if (queImprimir.Equals("ADD"))
        {
            AmarresADD.estasDeVuelta = true;
            SceneManager.LoadScene("ScreenADD_GV");
        }
        else if (queImprimir.Equals("AEB"))
        {
            AmarresAEB.estasDeVuelta = true;
            SceneManager.LoadScene("ScreenAEB_GV");
        }
        else if (queImprimir.Equals("AS"))
        {
            AmarresASEV.estasDeVuelta = true;
            SceneManager.LoadScene("ScreenAS_GV");
        }
    }
    /// <summary>
    /// Loops forever, and every 2 seconds it sets the same button states again.
    /// </summary>
    public IEnumerator Tiempo() { 
        while (true)
        {
            yield return new WaitForSeconds(2);
            Debug.Log("Fin...");
            // On Windows and macOS standalone builds only the close button is shown; every other
            // platform also gets the share button.
            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
            {
                compartir.gameObject.SetActive(false);
                cerrar.gameObject.SetActive(true);
            }
            else
            {
                compartir.gameObject.SetActive(true);
                cerrar.gameObject.SetActive(true);
            }
        }
    }
}
