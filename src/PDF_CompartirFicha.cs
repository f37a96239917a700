/*
 * Shows the PDF named by the "pdf" preference, which ListTest2 sets before loading this scene, and
 * lets the user share it. Start loads the file into the viewer and copies it from streaming assets
 * to persistentDataPath, where CompartirPDF looks for it.
 */
using Paroxe.PdfRenderer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using NatShare;
using System.IO;

public class PDF_CompartirFicha : MonoBehaviour
{
       
    public Text cajaTexto;
    private string nombreArchivo;

    void Start()
    {
        nombreArchivo = PlayerPrefs.GetString("pdf");

        // An empty or missing preference skips both the display and the copy.
        if (nombreArchivo.Length>0)
        {
            Debug.Log("Selección de archivo.");

            PDFViewer filePDF = GameObject.Find("PDFViewer").GetComponent<PDFViewer>();
            filePDF.LoadDocumentFromStreamingAssets("",nombreArchivo);

            // The busy loop that follows blocks the main thread until the read finishes.
            WWW www = new WWW(Application.streamingAssetsPath + "/" + nombreArchivo);
            while (!www.isDone){};

            File.WriteAllBytes(string.Format("{0}/{1}", Application.persistentDataPath,nombreArchivo), www.bytes);
            www.Dispose();

        }

    }
   

    void Update()
    {
        
    }

    /// <summary>
    /// Relies on the copy made in Start; the payload gets that one file and is disposed when the
    /// using block ends.
    /// </summary>
    public void CompartirPDF(){


    string rutaArchivo = Application.persistentDataPath+"/"+nombreArchivo;
    Debug.Log("rutaArchivo = "+rutaArchivo);
    using (var payload = new SharePayload())
    {
        payload.AddMedia(rutaArchivo);
    }


    }

    public void Cerrar(){

        // Cargar escena
        SceneManager.LoadScene("BusquedaFichas");
    }


}
