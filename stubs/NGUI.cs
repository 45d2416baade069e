// Stand-in for NGUI, the UI library, which is not to be had here: its widgets as components whose
// enabled flag the scripts set. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour { }

public class UIPanel : MonoBehaviour { }
