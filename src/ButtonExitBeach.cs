/*
 * Leaves the current scene for the carselect scene when clicked.
 */
using UnityEngine;

public class ButtonExitBeach : MonoBehaviour {
	
	void OnClick()
	{
		Application.LoadLevel("carselect");
	}
	
}
