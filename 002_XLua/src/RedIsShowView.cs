using UnityEngine;
using XLua;

[Hotfix]
public class RedIsShowView : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Toggles the whole object, so any children hide with it.
    /// </summary>
    public void SetShow(bool isShow)
    {
        this.gameObject.SetActive(isShow);
    }
}
