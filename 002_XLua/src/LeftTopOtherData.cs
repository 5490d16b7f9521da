/*
 * Holds the widgets for the channel selector and forwards each event to a DataCallLogic callback.
 * Awake creates a logic object by name and sends this component in a message. Init, button clicks,
 * the click sound, closing and destroying each invoke one of the five callback fields.
 */
using UnityEngine;
using AllaNor;

//世界聊天，当前频道，工会频道，阵营频道等等
public class LeftTopOtherData : CustomBehavior {

    public Transform select_tf;
    public UIGrid itemGrid;
    public UISprite spriteBg;
    public Transform PeaceButton;
    public Transform TeamButton;
    public Transform CampButton;
    public Transform AllButton;
    public Transform Guildutton;

    /// <summary>
    /// Keeps the object returned by InitObject; nothing in this class reads it again.
    /// </summary>
    private object typeObj;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicAFUIInit;
    public DataCallLogic LogicButtonClick;
    public DataCallLogic LogicClickSound;
    public DataCallLogic LogicClose;

    #region 钩子方法定义

    private void AddUIListeners()
	{
	}

    private void AddListeners()
    {
	}

    private void RemoveListeners()
    {
	}
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
    #region 生命周期

    private void Awake()
    {
        typeObj = HotInterface.InitObject("LogicLibrary.LeftTopOtherLogic");
        MsgDispatch.SendMsg("leftTopOther_Awake", this, true);
    }

    private void OnDestroy()
    {
        // Called with no null check, so LogicOnDestroy has to be assigned before the object is
        // destroyed.
        LogicOnDestroy.Invoke(null);
    }
    #endregion

    #region 接口方法定义

    public override void Init(object param)
    {
        // The caller's parameter is passed on unchanged.
        LogicAFUIInit.Invoke(param);
    }

    public void ButtonClick(GameObject go)
    {
        // The clicked GameObject is the payload, letting one callback handle every channel button.
        LogicButtonClick.Invoke(go);
    }

    public void ClickSound()
    {
        LogicClickSound.Invoke(null);
    }

    public void Close()
    {
        LogicClose.Invoke(null);
    }
    #endregion
}
