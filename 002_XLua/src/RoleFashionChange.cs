/*
 * Shows a pooled 3D model of the main character and re-dresses it when a FashionChangeClothMode
 * message arrives. Awake takes the model from UI3DModelMgr's pool for this object, enables
 * rotation and subscribes, and OnDestroy unsubscribes the same handler. ChangeClothMode builds a
 * sculpt parameter from the main character's job and gender, plus the weapon when showWeapon is
 * set. It adds the received cloth id and loads the model.
 */
using UnityEngine;
using AllaNor;

public class RoleFashionChange : MonoBehaviour
{

    /// <summary>
    /// One constant names the message in both AddListener and RemoveListener, so the subscribe and
    /// unsubscribe calls always match.
    /// </summary>
    public const string FashionChangeClothMode = "FashionChangeClothMode";
    public int systemPanelUID;
    public int defaultPlayAni;
    public bool showWing = true;
    public bool showWeapon = true;
    public bool isMain = true;
    private uint mSrcid;
    private int cacheCloth;
    private int cacheWeapon;
    private int cacheWing;
    private UI3DModel ui3DModel;

    void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(gameObject);
        ui3DModel.SetRotateStatus(true);
        MsgDispatch.AddListener(FashionChangeClothMode, ChangeClothMode);
    }

    private void ChangeClothMode(object param)
    {
        int clothId = 0;
        // Only payloads whose text parses as an int reach the code below; the parsed value is
        // used, so a boxed int and a numeric string both work.
        if (int.TryParse(param.ToString(),out clothId))
        {
            int id = clothId;
            {
                // If the pool returned no model, the message is ignored and the caches keep their
                // earlier values.
                if (ui3DModel != null)
                {
                    PlayerSculptParam playerSculptParam = new PlayerSculptParam();
                    InterMsg.InterCharacter player = Global.mInterClient.mMainCharacter;

                    playerSculptParam.job = player.mJob;
                    playerSculptParam.gender = player.mGender;
                    cacheCloth = id;
                    playerSculptParam.clothID = id;

                    if (showWeapon)
                    {
                        // cacheWeapon changes only on this path, so with showWeapon false it keeps
                        // whatever it held before.
                        cacheWeapon = player.mWeapon;
                        playerSculptParam.lWeaponID = player.mWeapon;
                    }
                    playerSculptParam.centerSprite = transform.GetComponent<UISprite>();
                    playerSculptParam.systemUId = 1035;
                    playerSculptParam.defaultAni = defaultPlayAni;
                    ui3DModel.LoadClothModel(playerSculptParam);
                }
            }
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(FashionChangeClothMode, ChangeClothMode);
    }
}
