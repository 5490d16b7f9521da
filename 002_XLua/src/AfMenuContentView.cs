/*
 * Hosts one menu panel that is loaded from an asset bundle and placed under this object's
 * transform. SetWhichMenu must run before a load completes, because LoadDone uses curMenuInfo for
 * the sort layer and passes it to the panel. ShowPanel starts the load. LoadDone then either runs
 * at once, when the loader returns the asset synchronously, or later as the callback. It
 * instantiates the prefab, parents it here and initialises its CustomBehavior.
 */
using UnityEngine;

public class AfMenuContentView : MonoBehaviour
{

    public GameObject curContent = null;
    public string nameAssetbundle = string.Empty;
    public string curPanelName = string.Empty;
    FullShieldWindowMsg curMenuInfo;


    void OnDestroy()
    {
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "closeui", true);
    }

    public void SetWhichMenu(FullShieldWindowMsg menu)
    {
        curMenuInfo = menu;
    }

    public void ShowPanel(string nameAssetbundle, object initParam = null)
    {
        this.nameAssetbundle = nameAssetbundle;

        string path = AssetsManager.ab_dir + nameAssetbundle;

        // LoadDone compares this value with the lower-cased asset name, so it must itself be lower
        // case to match. For example, "shop.assetbundle" becomes "shop". A result for any other
        // panel is ignored.
        curPanelName = nameAssetbundle.Replace(".assetbundle", "");

        object retval = Global.netload.LoadPanelAsset(path, LoadDone, initParam);

        // A non-null return means the asset was ready synchronously. Otherwise LoadDone, which was
        // passed in as the callback, handles the result later.
        if (retval != null)
            LoadDone(retval, initParam);

    }

    public void ReActivePanel()
    {
        // curContent stays null until LoadDone has instantiated a panel.
        CustomBehavior panel = curContent.GetComponent<CustomBehavior>();
        if (panel != null)
        {
            panel.OnStart();
        }
    }

    void LoadDone(object retval, object param)
    {
        // The callback can arrive after this component is destroyed. Unity's overloaded equality
        // makes a destroyed object compare equal to null, so the method stops there.
        if (this == null || transform == null) return;

        UnityEngine.Object retAssetObj = retval as UnityEngine.Object;

        if (retAssetObj == null)
            return;

        if (retAssetObj.name.ToLower() != curPanelName)
            return;


        GameObject retGameObj = Instantiate(retAssetObj) as UnityEngine.GameObject;
        retGameObj.transform.parent = transform;
        retGameObj.transform.localScale = Vector3.one;
        retGameObj.transform.localPosition = Vector3.zero;
        curContent = retGameObj;

        UIManager.GetInstance().ChangeSortLayer(AfWindowMgrView.Instance.curWindow.gameObject,curMenuInfo.modelZ);

        ///添加组件填充属性
        CustomBehavior panel = retGameObj.GetComponent<CustomBehavior>();

        if (panel != null)
        {
            panel.PanelInstanceId = AfWindowMgrView.Instance.curWindow.gameObject.GetInstanceID();
            panel.Requestor(curMenuInfo);
            panel.Init(param);
        }

        AllaNor.MsgDispatch.SendMsg(LocalMsgType.REFRESH_GAME_FRAME, null, false);
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND,"openui", true);

    }

}
