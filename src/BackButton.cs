/*
 * Returns to the scene named carselect whenever this control is clicked.
 */
using UnityEngine;

public class BackButton : MonoBehaviour {
	
	void OnClick() {
		Application.LoadLevel("carselect");
	}

}
