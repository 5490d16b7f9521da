/*
 * Shows a rotatable 3D model on a UI object and loads another model whenever a
 * FashionChangeWingMode message arrives. Awake takes a UI3DModel from the pool and subscribes to
 * the message. OnDestroy unsubscribes, so the handler is not called after this object is
 * destroyed.
 */
using UnityEngine;
using AllaNor;

public class FashionChangeWing : MonoBehaviour
{
    public const string FashionChangeWingMode = "FashionChangeWingMode";

    public int systemPanelUID;
    public bool showWing = true;
    public bool showWeapon = true;
    public bool isMain = true;

    public int defaultPlayAni;

    private uint mSrcid;
    private int cacheCloth;
    private int cacheWeapon;
    private int cacheWing;

    private UI3DModel ui3DModel;

    void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(gameObject);

        ui3DModel.SetRotateStatus(true);

        MsgDispatch.AddListener(FashionChangeWingMode, ChangeWingMode);
    }

    private void ChangeWingMode(object param)
    {
        // The message payload must be a boxed int, because any other value throws
        // InvalidCastException when it is unboxed here.
        int wingId = (int)param;

        if (ui3DModel != null)
        {
            LoggerHelper.Debug("时装系统==翅膀==改变模型==ID==" + wingId);
            // The model is tied to this object's UISprite and the fashion view's UI id, and
            // defaultPlayAni is passed as its default animation.
            PlayerSculptParam param2 = new PlayerSculptParam();
            param2.instanceID = wingId;
            param2.centerSprite = transform.GetComponent<UISprite>();
            param2.systemUId = (int)UIInfo.AoiFashionView;
            param2.defaultAni = defaultPlayAni;
            ui3DModel.LoadOtherModel(param2);
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(FashionChangeWingMode, ChangeWingMode);
    }
}
