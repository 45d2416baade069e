/*
 * On click, opens the store page chosen by ActiveStore, which defaults to Store.Google, the enum's
 * first member.
 */
using UnityEngine;

public class OpenStore : MonoBehaviour {
	
	Store ActiveStore;
	
	void OnClick() {
		switch(ActiveStore) {
			case Store.IOS:
				Application.OpenURL("");
				break;
			case Store.Google:
				Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
				break;
			case Store.Amazon:
				Application.OpenURL("");
				break;
		}
	}
}
