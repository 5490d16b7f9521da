/*
 * Right-list entry for one monster on a floor. It parses a ';'-separated string into a monster id,
 * used for the name, level and head icon, and an index kept for the go button. GoClick hands the
 * floor (nLayer) and that index to PlaceHangUpPanelLogic with code 101, broadcasts ListenerClose
 * and closes the place panel.
 */
using UnityEngine;
using LogicLibrary;

public class PHU_RightItemView : MonoBehaviour
{
    public UISprite headIcon_spr;

    public UITexture headIcon_tex;

    public UILabel name_lbl;

    public UILabel level_lbl;

    public GameObject go_go;

    public UILabel goBtn_lbl;

    public UIDragScrollView RightDragSv;

    /// <summary>
    /// Fetched from ModelManager on first use by GetPanelLogic and cached afterwards.
    /// </summary>
    private PlaceHangUpPanelLogic panelLogic;

    public const string headIconStr = "head_Boss_";

    private int nLayer;

    private int nMonIndex;

    private void AddUIListeners()
    {
        UIEventListener.Get(go_go).onClick = GoClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Start()
    {
        AddUIListeners();
    }

    public void InitShowInfo(UIScrollView uIScrollView, DiGongGuaJiCfgDB data = null, int id = 0, string monPosStr = "")
    {
        RightDragSv.scrollView = uIScrollView;
        nLayer = id;
        // The string needs at least four parts or the index throws: part 3 is the monster id and
        // part 0 the index. For example, "2;a;b;1005" looks up monster 1005 and stores 2. The data
        // argument is not read here.
        string[] array = monPosStr.Split(';');
        if (int.TryParse(array[3], out var result))
        {
            mondefDB mondefDB = JsonDB.Get_mondefDB(result);
            // An unknown monster leaves the name, level and icon as they were, while the index is
            // still set.
            if (mondefDB != null)
            {
                name_lbl.text = mondefDB._name;
                LoggerHelper.Debug("地宫挂机==加载头像==head_icon-->" + mondefDB._head_icon + "==monsterId-->" + result);
                ShowIcon("head_Boss_" + mondefDB._head_icon);
                level_lbl.text = Global.GetTip("PHU_MonsterLevel", mondefDB._lvl);
            }
        }
        if (int.TryParse(array[0], out var result2))
        {
            nMonIndex = result2;
        }
    }

    /// <summary>
    /// Same parsing as the overload above, without the debug log.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView, string dataInfo = "", int id = 0)
    {
        RightDragSv.scrollView = uIScrollView;
        nLayer = id;
        string[] array = dataInfo.Split(';');
        if (int.TryParse(array[3], out var result))
        {
            mondefDB mondefDB = JsonDB.Get_mondefDB(result);
            if (mondefDB != null)
            {
                name_lbl.text = mondefDB._name;
                ShowIcon("head_Boss_" + mondefDB._head_icon);
                level_lbl.text = Global.GetTip("PHU_MonsterLevel", mondefDB._lvl);
            }
        }
        if (int.TryParse(array[0], out var result2))
        {
            nMonIndex = result2;
        }
    }

    private void ShowIcon(string iconName)
    {
        // The atlas sprite is used when present; otherwise the icon is loaded as a texture from
        // the goods icon path. Each branch shows one of the two widgets and hides the other, so
        // only one is visible.
        if (headIcon_spr.atlas != null && headIcon_spr.atlas.GetSprite(iconName) != null)
        {
            headIcon_tex.gameObject.AFHide();
            headIcon_spr.spriteName = iconName;
            headIcon_spr.gameObject.AFShow();
        }
        else
        {
            UITextureParam param = new UITextureParam(headIcon_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + iconName;
            LoggerHelper.Debug("地宫挂机==加载头像==" + param.texturePath);
            param.texture = headIcon_tex;
            UITextureManager.Instance.LoadTexture(param, true);
            headIcon_tex.gameObject.AFShow();
            headIcon_spr.gameObject.AFHide();
        }
    }

    private PlaceHangUpPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<PlaceHangUpPanelLogic>();
        }
        return panelLogic;
    }

    public void GoClick(GameObject go)
    {
        PlaySound();
        GetPanelLogic().MyDebugLog("前往==" + nLayer + "==" + nMonIndex);
        GetPanelLogic().SendMsg(101, nLayer, nMonIndex);
        AllaNor.MsgDispatch.SendMsg("ListenerClose");
        UIManager.GetInstance().Close("placehanguppanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
