/*
 * On Awake, sets the renderer's sorting layer and its shared material's render queue from the two
 * fields.
 */
using UnityEngine;

public class maprender : MonoBehaviour {
	
	public string mMapLayer = "default";
	public int mMapRenderQueue = 2900;
	
	// Use this for initialization
	void Awake () 
	{
		var	render = GetComponent<Renderer>();
		if( render!=null )
		{
			render.sortingLayerName = mMapLayer;
			if (render.sharedMaterial != null) {
				render.sharedMaterial.renderQueue = mMapRenderQueue;
			}
		}
	}
}
