/*
 * Each click shows MenuPanel if hidden, or hides it if shown.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	
	public GameObject MenuPanel;
	
	void OnClick()
	{
		MenuPanel.SetActive(!MenuPanel.activeSelf);
	}
	
	
}
