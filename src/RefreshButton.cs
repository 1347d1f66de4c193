/*
 * Restarts the current scene by loading it again by name on click.
 */
using UnityEngine;

public class RefreshButton : MonoBehaviour {
	
	void OnClick() {
		Application.LoadLevel(Application.loadedLevelName);
	}
	
}
