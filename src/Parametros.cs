using UnityEngine;

/// <summary>
/// Holds values set in the Inspector and has no behaviour of its own.
/// </summary>
public class Parametros : MonoBehaviour
{

    public GameObject modelo;
    public bool haySol;
    public int numero;

    public AudioSource audioDePrueba;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
