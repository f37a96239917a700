/*
 * Shows a message in a fading panel that can close itself after a delay. Awake caches the Animator
 * and the child "Message" Text, so SetMessage must not run before Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUp : MonoBehaviour
{
    private Animator _anim;
    private Text _msg;
    private string _message = "";

    //====================================
    // Awake
    //====================================
    void Awake()
    {
        _anim = gameObject.GetComponent<Animator>();
        _msg = transform.Find("Message").GetComponent<Text>();
    }

    public void SetMessage(string message, Transform parent, float destroy = 0f)
    {
        if (destroy > 0f)
        {
            // A zero or negative delay leaves the panel open until Close is called.
            Invoke("Close", destroy);
        }

        transform.SetParent(parent.root, false);
        _message = message;
        _msg.text = _message;

        _anim.Play("FadeIn");
    }

    public void Close()
    {
        _anim.Play("FadeOut");
    }

    public void Destroy()
    {
        Destroy(this.gameObject);
    }
}
