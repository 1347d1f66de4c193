/*
 * Each click flips isLight, sets _EmissionLM on every lightMaterials entry to 1 or 0, and shows or
 * hides the car controller's Spotlight to match.
 */
using UnityEngine;

public class LightsButton : MonoBehaviour {
	
	public Material[] lightMaterials;
	
	Transform pcar;
	AxisCarController ac;
	bool isLight;
	
	void OnClick() {
		
		Highway highway = (Highway)GameObject.Find("highway").GetComponent(typeof(Highway));
		pcar = highway.car.transform;
		
		// isLight starts false, so the first click switches the lights on.
		isLight = !isLight;
		
		for (int i = 0; i < lightMaterials.Length; i++){
			if (isLight){
				lightMaterials[i].SetFloat("_EmissionLM", 1f);
			}
			if (!isLight){
				lightMaterials[i].SetFloat("_EmissionLM", 0f);
			}
		}
		
		ac = (AxisCarController)pcar.gameObject.GetComponent(typeof(AxisCarController));
		ac.Spotlight.gameObject.SetActive(isLight);
	}
	
	public void SetPcar() {
		
	}
}
