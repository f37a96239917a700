/*
 * Sets the UI drag threshold to a share of screen width; 1080 px at 1.5% gives 17.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragSensitivity : MonoBehaviour {
    void Start()  {
        GameObject.Find ("EventSystem").GetComponent<EventSystem> ().pixelDragThreshold =
            Mathf.CeilToInt(Screen.width * (screenPercent/100f));
    }
    public float screenPercent = 1.5f;
}
