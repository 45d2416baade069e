/*
 * Forwards a click to the linked ToggleMenu, flipping the pause menu.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour {
	
	public ToggleMenu ToggleMenu;
	
	void OnClick() {
		ToggleMenu.Toggle();
	}
}
