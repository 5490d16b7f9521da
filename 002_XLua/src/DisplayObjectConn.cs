/*
 * Places a map connection marker at the navigation-corrected position of (x, y) with unit scale,
 * and switches between two effect sets. When effect is zero, the fly, come and go effects show and
 * the jump effect hides; any other value reverses this.
 */
using InterMsg;
using UnityEngine;
using XLua;
using AllaNor;

public class DisplayObjectConn : DisplayPixesObject 
{

    void Awake()
    {
        mMyTransform = transform;
    }

    private Transform mMyTransform;

    
    public GameObject _mapFlyEffect;
    public GameObject _jumpEffect;
    public GameObject _comeEffect;
    public GameObject _goEffect;
    public void SetMapConnData(string name, float x, float y
        ,float effect=0.0f)
    {
        bool isFix = false;
        // If fixposition returns null, the marker sits at the local origin. The isFix flag it
        // fills is not read afterwards.
        var vec=GameRecastManager._instance.fixposition(new Vector3(x,0,y), ref isFix, true);
        Vector3  mPos = Vector3.zero;
        if (vec != null)
            mPos = new Vector3(vec[0], vec[1], vec[2]);
        
        mMyTransform.localPosition = mPos;
        mMyTransform.localScale = Vector3.one;

        if (effect == 0)
        {
            _mapFlyEffect.SetActive(true);
            _comeEffect.SetActive(true);
            _goEffect.SetActive(true);
            _jumpEffect.SetActive(false);
        }
        else
        {
            _mapFlyEffect.SetActive(false);
            _comeEffect.SetActive(false);
            _goEffect.SetActive(false);
            _jumpEffect.SetActive(true);
        }
        
    }
}
