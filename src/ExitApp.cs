/*
 * Quits the application on the frame the Escape key is pressed down.
 */
using UnityEngine; 

public class ExitApp : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
            print("Quit app");
        }
    }
}
