// Stand-in for the share-sheet plug-in (namespace NatShare), an asset-store package that can't be
// had here. Written from its callers in src/: the payload collects files, and disposing it is the
// share sheet, which says what it would share.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NatShare
{
    public class SharePayload : IDisposable
    {
        readonly List<string> medios = new List<string>();

        public SharePayload(string subject = null, Action completionHandler = null)
        {
        }

        public void AddMedia(string path)
        {
            medios.Add(path);
        }

        /// <summary>
        /// Prints "Share path (n bytes)" for each file, or "(missing)".
        /// </summary>
        public void Dispose()
        {
            foreach (string ruta in medios) Console.WriteLine("Share " + ruta + Engine.Tamaño(ruta));
        }
    }
}
