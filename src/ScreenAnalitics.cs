using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Logs screenName once, when the object starts, using the GoogleAnalyticsV4 on the same object.
/// </summary>
public class ScreenAnalitics : MonoBehaviour {
    public string screenName;
    internal GoogleAnalyticsV4 ga;

	// Use this for initialization
	void Start () {
		ga = this.GetComponent<GoogleAnalyticsV4>();
        ga.LogScreen (screenName);
	}
	
	// Update is called once per frame
	void Update () {
		
    }
}
