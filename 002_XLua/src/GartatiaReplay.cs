using UnityEngine;
using XLua;

[Hotfix]
public class GartatiaReplay : MonoBehaviour {

    [Header("按空格键重播:)")]
    public float 播放速度 = 1;
  
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // This sets the global time scale every frame, overriding other changes while it runs.
        Time.timeScale = 播放速度;

        // GetKey is true every frame the key is held.
        if (Input.GetKey(KeyCode.Space))
        {
            Gartatia();
        }
    }

    public void Gartatia()
    {
       
    }
}
