/*
 * Holds one detail entry. It loads the star pulse record for an id on SetInfo, and lazily caches
 * the name children and their matching point objects.
 */
using UnityEngine;

public class veinDetailItemData : MonoBehaviour
{
    [HideInInspector]
    public Transform[] nameTfArr;
    [HideInInspector]
    public GameObject[] pointArr;

    public Transform pointTf;
    public Transform nameTf;

    [HideInInspector]
    public int ID;
    [HideInInspector]
    public StarPulseDB DB;

    private void Awake()
    {
        
    }

    public void SetNameAndPoint()
    {
        // 初始化  可复用
        if (nameTfArr != null && nameTfArr.Length > 0 && nameTfArr[0] != null) return;

        nameTfArr = new Transform[nameTf.childCount];
        if (pointArr == null || pointArr.Length < nameTf.childCount)
            pointArr = new GameObject[nameTf.childCount];
        // The pointTf child at index i, and that child's first child, must exist for every name
        // child, or GetChild throws.
        for (int i = 0; i < nameTf.childCount; i++)
        {
            nameTfArr[i] = nameTf.GetChild(i);
            // pointArr is only resized when it holds fewer slots than nameTf
            // has children.
            pointArr[i] = pointTf.GetChild(i).GetChild(0).gameObject;
        }
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    public void SetInfo(int param)
    {
        ID = param;
        DB = JsonDB.Get_StarPulseDB(ID);
    }
}
