using UnityEngine;

public class FixSize : MonoBehaviour {

    /// <summary>
    /// Starts at 0.7; the slider keeps it between 0 and 2, applied uniformly.
    /// </summary>
    private float currentSize = 0.7f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        transform.localScale = new Vector3(currentSize, currentSize, currentSize);
	}


    /// <summary>
    /// Runs each GUI event, so the slider value is read before the next Update.
    /// </summary>
    void OnGUI()
    {
        this.currentSize = GUI.HorizontalSlider(new Rect(Screen.width -350, Screen.height - 60, 300, 30), this.currentSize, 0, 2.0f);        // slider
    }

}
