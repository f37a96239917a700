/*
 * Saves an input field's text under the key "stringDataPP" through FileManagement and shows it
 * again in an output label on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveStringPP : MonoBehaviour
{
    private InputField inputF;
    private Text labelOut;
	
    //====================================
    // Start
    //====================================
    void Start()
    {
        // Finds its child objects by name, so renaming them in the hierarchy breaks both methods.
        inputF = transform.Find("InputField").GetComponent<InputField>();
        labelOut = transform.Find("LabelOutput").Find("Text").GetComponent<Text>();
    }

    //====================================
    // Save & Read
    //====================================
    public void SaveData()
    {
        string value = inputF.text;
        FileManagement.SetString("stringDataPP", value);
    }
	
    public void ReadData()
    {
        labelOut.text = FileManagement.GetString("stringDataPP", "");
    }
}
