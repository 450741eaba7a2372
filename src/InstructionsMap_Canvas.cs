/*
 * Its close button hands off to the instructions map object, which restores the camera and hides
 * this canvas.
 */
using UnityEngine;

public class InstructionsMap_Canvas : MonoBehaviour {

    public GameObject instructionsMap;

    // Use this for initialization
    void OnEnable () {
		
	}

    public void CloseMethod()
    {
        instructionsMap.GetComponent<Interactable_InstructionsMap>().ExitMethod();
    }

}
