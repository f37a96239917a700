/*
 * Opens the Inspector-editable address via Application.OpenURL when its public method is called.
 */
using UnityEngine;

public class GoToAssetStore : MonoBehaviour {
    [SerializeField] private string url =
         "https://www.assetstore.unity3d.com/#!/content/67183";
    public void GoToTheAssetStore() {
        Application.OpenURL(url);
    }
}
