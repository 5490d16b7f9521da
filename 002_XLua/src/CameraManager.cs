/*
 * Gives static access to the main and UI cameras, finding each one once and caching its Camera
 * component.
 */
using UnityEngine;

public class CameraManager
{
	private static Camera _mainCamera;
	private static Camera _nguiCamera;
	public static Camera MainCamera
	{
	    get
	    {
	       
	        // A failed lookup returns null without caching, so the next call searches again;
	        // Unity's == null also treats a destroyed camera as missing and forces a new lookup.
	        if (CameraManager._mainCamera == null)
	        {
	            GameObject main = GameObject.FindWithTag("MainCamera");
	            if (main == null) return null;
	            CameraManager._mainCamera = main.GetComponent<Camera>();
	           
	        }
	        return _mainCamera;
	        
	            
	    }
	}
	public static Camera NguiCamera
	{
	    get
	    {
	      
	        if (CameraManager._nguiCamera == null)
	        {
			    GameObject nguiCameraObj = GameObject.Find("UI/Camera");
			     if (nguiCameraObj == null) return null;
			    CameraManager._nguiCamera = nguiCameraObj.GetComponent<Camera>();
	        }
	            return _nguiCamera;
	    }
	}
}
