// Stand-in for the PDF viewer plug-in (namespace Paroxe.PdfRenderer), an asset-store package that
// can't be had here. Written from its callers in src/: the viewer only finds the document and says
// how large it is; it draws nothing.
using System;
using System.IO;
using UnityEngine;

namespace Paroxe.PdfRenderer
{
    public class PDFViewer : MonoBehaviour
    {
        /// <summary>
        /// Reads streamingAssetsPath/folder/fileName and prints its size, or that it is missing.
        /// </summary>
        public void LoadDocumentFromStreamingAssets(string folder, string fileName)
        {
            string ruta = Path.Combine(Application.streamingAssetsPath, folder, fileName);
            Console.WriteLine("PDFViewer " + ruta + Engine.Tamaño(ruta));
        }
    }

    public class PDFAsset : UnityEngine.Object
    {
    }
}
