/*
 * On start, if enable is set, adds the depth flag to the camera's depthTextureMode while keeping
 * any flags already set.
 */
using UnityEngine;

[RequireComponent( typeof( Camera ) )]
public class EnableDepthBuffer : MonoBehaviour
{
	public bool enable = true;
	void Start() { Set(); }

	void Set()
	{
		if(enable) GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
	}
}
