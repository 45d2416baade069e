using UnityEngine;

public class AutoTileTexture : MonoBehaviour {
	public float ScaleToTilesWall = 0.3f;
	// Use this for initialization
	void Start () {
		// Tiling follows world scale, so a 10-unit-wide wall at 0.3 repeats the texture 3 times
		// across.
		gameObject.renderer.material.mainTextureScale = new Vector2(gameObject.transform.lossyScale.x/* wall width*/ * ScaleToTilesWall,gameObject.transform.lossyScale.y/* wall height*/ * ScaleToTilesWall);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
