using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Legal notice screen reached from the start scene.
/// </summary>
public class AvisoLegal : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Returns to the "Start" scene.
    /// </summary>
    public void CerrarPantalla()
    {
        SceneManager.LoadScene("Start");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
