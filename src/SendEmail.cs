using UnityEngine;

public class SendEmail : MonoBehaviour {
    [SerializeField] private string email = "contact@mail.example";
    [SerializeField] private string subject = "[auto] FileManagementAsset - eToile";
    [SerializeField] private string body = "";
    public void SendAutoEmail() {
        // Opens a mailto link in the device mail client, with the subject and body escaped. Even
        // when the body is empty, the &body= parameter is still included.
        Application.OpenURL("mailto:" + email + "?subject=" + System.Uri.EscapeDataString(subject) + "&body=" + System.Uri.EscapeDataString(body));
    }
}
