/*
 * Scene buttons for leaving a PDF scene and for sharing fixed PDFs. Each sharing method reads its
 * file from streaming assets, blocking until the read is done, writes the bytes under
 * persistentDataPath and adds that copy to a NatShare payload that is disposed when the using
 * block ends. The four sharing methods differ only in the file name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using NatShare;
using System.IO;



public class PDF_script : MonoBehaviour
{


        void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Cerrar(){
        SceneManager.LoadScene("MenuPrincipal");
    }

     /// <summary>
     /// Returns to the SeleccionAmarres scene instead of the main menu.
     /// </summary>
     public void CerrarAmarres(){
        SceneManager.LoadScene("SeleccionAmarres");

    }

   /// <summary>
   /// Shares aviso_legal_gv.pdf; CompartirPDF_GV follows the same steps for aviso_legal_vasco.pdf.
   /// </summary>
   public void CompartirPDF(int cual){

    // WWW reads the file because streaming assets are not a plain folder on every platform; the
    // loop below waits for it on the main thread.
    WWW www = new WWW(Application.streamingAssetsPath + "/aviso_legal_gv.pdf");
        while (!www.isDone){};

        File.WriteAllBytes(string.Format("{0}/{1}", Application.persistentDataPath,"/aviso_legal_gv.pdf"), www.bytes);
        www.Dispose();

 // The path given to the payload must name the file written above.
 string rutaArchivo = Application.persistentDataPath+"/aviso_legal_gv.pdf";
 Debug.Log("archivo... " + (Application.persistentDataPath + "/aviso_legal_gv.pdf"));
        Debug.Log("rutaArchivo = "+rutaArchivo);

    // Only the one file is added before the payload is disposed.
    using (var payload = new SharePayload())
    {
        payload.AddMedia(rutaArchivo);
        
    }

   }

    public void CompartirPDF_GV(int cual){

    WWW www = new WWW(Application.streamingAssetsPath + "/aviso_legal_vasco.pdf");
        while (!www.isDone){};

        File.WriteAllBytes(string.Format("{0}/{1}", Application.persistentDataPath,"/aviso_legal_vasco.pdf"), www.bytes);
        www.Dispose();

 string rutaArchivo = Application.persistentDataPath+"/aviso_legal_vasco.pdf";
 Debug.Log("archivo... " + (Application.persistentDataPath + "/aviso_legal_vasco.pdf"));
        Debug.Log("rutaArchivo = "+rutaArchivo);

    using (var payload = new SharePayload())
    {
        payload.AddMedia(rutaArchivo);
        
    }

   }


     /// <summary>
     /// Same steps as CompartirPDF for guia_vasca.pdf, with no parameter.
     /// </summary>
     public void CompartirPDF_GuiaVasca(){

    WWW www = new WWW(Application.streamingAssetsPath + "/guia_vasca.pdf");
        while (!www.isDone){};

        File.WriteAllBytes(string.Format("{0}/{1}", Application.persistentDataPath,"/guia_vasca.pdf"), www.bytes);
        www.Dispose();

 string rutaArchivo = Application.persistentDataPath+"/guia_vasca.pdf";
 Debug.Log("archivo... " + (Application.persistentDataPath + "/guia_vasca.pdf"));
        Debug.Log("rutaArchivo = "+rutaArchivo);

    using (var payload = new SharePayload())
    {
        payload.AddMedia(rutaArchivo);
        
    }

   }

  /// <summary>
  /// Same steps again for amarre_bloqueo.pdf.
  /// </summary>
  public void CompartirPDF_Bloqueo(){

    WWW www = new WWW(Application.streamingAssetsPath + "/amarre_bloqueo.pdf");
        while (!www.isDone){};

        File.WriteAllBytes(string.Format("{0}/{1}", Application.persistentDataPath,"/amarre_bloqueo.pdf"), www.bytes);
        www.Dispose();

 string rutaArchivo = Application.persistentDataPath+"/amarre_bloqueo.pdf";
 Debug.Log("archivo... " + (Application.persistentDataPath + "/amarre_bloqueo.pdf"));
        Debug.Log("rutaArchivo = "+rutaArchivo);

    using (var payload = new SharePayload())
    {
        payload.AddMedia(rutaArchivo);
        
    }

   }
    void OnShare(){

    Debug.Log("User shared recording!");

    }

}
