using UnityEngine;

/// <summary>
/// The static fields are shared by all instances and keep their values across scene loads. The
/// instance fields live only as long as this object does.
/// </summary>
public class Variables : MonoBehaviour
{

    public static char texto = 'c';
    public static string cliente = "raldavan";
    public static Color cSecundario = new Color(0.1f, 0.1f, 0.1f, 0.1f);

    public static int numero1 = 1;
    public int numero2 = 2;

    public int numero3 = 3;
     // Start is called before the first frame update
    void Start()
    {
       
        // Keeps this object alive across scene loads. This only works when the object is at the
        // root of the hierarchy.
        DontDestroyOnLoad(this);
        

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public int getNumero1()
    {
        return numero1;
    }




    int getNumero2()
    {
        return numero2;
    }

}
