// Stand-in for the file-store plug-in (class FileManagement), an asset-store package that can't be
// had here. Written from its caller, SaveStringPP: a small key-value file of its own under
// persistentDataPath, read back on each Get, so what is saved lasts from one run to the next.
using System.IO;
using UnityEngine;

public static class FileManagement
{
    static string Archivo { get { return Path.Combine(Application.persistentDataPath, "FileManagement.json"); } }

    public static void SetString(string key, string value)
    {
        ArchivoClaves.Escribir(Archivo, key, value);
    }

    public static string GetString(string key, string defaultValue)
    {
        string valor;
        return ArchivoClaves.Leer(Archivo).TryGetValue(key, out valor) ? valor : defaultValue;
    }
}
