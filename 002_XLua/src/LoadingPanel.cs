/*
 * Runs a loading screen whose bar sweeps in a loop while status text changes. Awake caches the bar
 * width and subscribes UpdateLoadingTip to UPDATE_LOADING_TIP, and OnDestroy undoes both. Init's
 * loadingType decides whether ShowProgressUI clears labelProgress or shows the server-type word.
 * PlayAni builds one DOTween tween whose values feed OnUpdateValue. HideProgressUI pauses that
 * tween, and UpdateProgress(-1) restarts it.
 */
using DG.Tweening;
using UnityEngine;
using DG.Tweening.Core;
using XLua;
using AllaNor;
using System;

[Hotfix]
public class LoadingPanel : CustomBehavior
{
    /// <summary>
    /// Set outside this class. GetEnterGameWord picks one by LoginController.serverType 0, 1 or 2,
    /// and any other value gives an empty string.
    /// </summary>
    public static string CREATE_WORLD_TEXT;
    public static string CROSS_SERVER_TEXT;
    public static string RETURN_SERVER_TEXT;

    /// <summary>
    /// 进入游戏时读文字.txt
    /// </summary>
    /// <returns></returns>
    public static string GetEnterGameWord()
    {
        switch ((LoginController.serverType))
        {
            case 0:
                return CREATE_WORLD_TEXT;
            case 1:
                return CROSS_SERVER_TEXT;
            case 2:
                return RETURN_SERVER_TEXT;
            default:
                return string.Empty;
        }
    }


    public GameObject _instance;
    public UISprite progressSprite;
    public UILabel labelProgress;
    public AutoPointPointPoint ProgressTextAutoPoint;
    public Transform progressEffect;
    public Transform progressTran;

    /// <summary>
    /// Cached in Awake so OnUpdateValue can turn a 0–1 fill into an x offset for progressEffect.
    /// </summary>
    private float tranProgressW;
    private DG.Tweening.Tweener valueTo;
    /// <summary>
    /// Cast from Init's param, which must therefore be a boxed int. 0 clears labelProgress on show,
    /// and any other value shows the enter-game word.
    /// </summary>
    private int loadingType ;

    private string m_LoadingDes;

    private void Awake()
    {
        tranProgressW = progressSprite.width;
        MsgDispatch.AddListener(LocalMsgType.UPDATE_LOADING_TIP, UpdateLoadingTip);
        ///由于安卓六寸，动态计算
        Global.ComputeAndSetUIScale(progressTran, false, 1280, 720);
    }

    private void OnDestroy()
    {
        if (valueTo != null)
        {
            valueTo.Kill();
        }
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_LOADING_TIP, UpdateLoadingTip);
    }

    /// <summary>
    /// 更新例如正在检查资源的反馈提示语
    /// </summary>
    /// <param name="param"></param>
    void UpdateLoadingTip(System.Object param)
    {
        string _text = (string)param;
        if (ProgressTextAutoPoint != null)
        {
            ProgressTextAutoPoint.SetText(_text);
        }
        ShowProgressUI();
    }

    public override void Init(System.Object param)
    {
        loadingType = (int)param;
        if (loadingType == 0)//更新资源加载方式  
        {
            SetLableText();
            ShowProgressUI();
        }
    }

    void SetLableText()
    {
        ProgressTextAutoPoint.SetText(AssetsManager._instance.GetPreLoadConfigConfig("Get_Version_Info"));
    }




    public bool ActiveSelf()
    {
        return _instance != null && _instance.activeSelf;
    }

    public void ShowProgressUI()
    {
        // Acts only while hidden, so a tip arriving while visible changes just the text. The
        // object is shown only when GameHttpManager allows the loading progress.
        if (!_instance.activeSelf)
        {
            if (loadingType == 0)
            {
                labelProgress.text = "";
            }
            else
            {
                ProgressTextAutoPoint.SetText(LoadingPanel.GetEnterGameWord());
            }
            if (GameHttpManager._instance.CheckIsOpenLoadingProgress())
            {
                _instance.AFShow();
            }
            PlayAni();
        }
    }

    public void HideProgressUI()
    {
        if (_instance.activeSelf)
        {
            _instance.AFHide();
            if (valueTo != null)
            {
                valueTo.Pause();
            }
        }
    }

    void PlayAni()
    {
        // If the tween exists, nothing happens. After HideProgressUI pauses it, playback goes on
        // only through UpdateProgress(-1).
        if (valueTo == null)
        {
            float number = 0f;
            // Drives the captured local number from 0 to 1 over 3 s and restarts forever.
            // SetUpdate(true) uses unscaled time, so the bar moves even when Time.timeScale is 0.
            valueTo = DG.Tweening.DOTween.To(() => number, x => number = x, 1f, 3f);
            valueTo.SetLoops(-1, LoopType.Restart);
            valueTo.SetUpdate(true);
            valueTo.OnUpdate(() =>
            {
                OnUpdateValue(number);
            });
        }
    }

    void OnUpdateValue(object param)
    {
        float value = (float)param;
        progressSprite.fillAmount = value;
        if (progressEffect != null)
        {
            // For a bar 400 wide at value 0.25, the effect moves to x 100.
            float xValue = tranProgressW * value;
            progressEffect.AFSetX(xValue);
        }
    }

    /// <summary>
    /// 更新数值
    /// </summary>
    /// <param name="param"></param>
    public void UpdateProgress(System.Object param)
    {
        int progress = (int)param;
        // -1 restarts the sweep from 0 and blanks the label. 0 is shown as "1", so the label never
        // reads 0, and 45 shows as "45".
        if (progress == -1)
        {
            if (valueTo != null)
            {
                valueTo.Restart();
                valueTo.PlayForward();
            }
            labelProgress.text = string.Empty;
        }
        else
        {
            if (progress == 0)
            {
                labelProgress.text = 1.ToString();
            }
            else
            {
                labelProgress.text = progress.ToString();
            }
        }
    }

    /// <summary>
    /// 更新文字提示
    /// </summary>
    /// <param name="param"></param>
    public void UpdateProgressText(System.Object param)
    {
        // Null hides the text object and clears it. Otherwise param must be a string.
        bool isShow = param != null;
        if (ProgressTextAutoPoint.gameObject.activeSelf != isShow)
        {
            ProgressTextAutoPoint.gameObject.SetActive(isShow);
        }
        if (isShow)
        {
            ProgressTextAutoPoint.SetText((string)param);
        }
        else
        {
            ProgressTextAutoPoint.SetText("");
        }
    }

    /// <summary>
    /// 获得加载进度条提示文字
    /// </summary>
    /// <returns></returns>
    public static string GetLoaingDes()
    {
        global_configDB _config = JsonDB.Get_global_configDB("TIPS_RANDOM_LOADING");
        if (_config != null)
        {
            string[] splits = _config._var.Split('|');
            // The int Range excludes its upper bound, so for "a|b|c" the index is 0–2.
            int randomIndex = UnityEngine.Random.Range(0, splits.Length);
            return splits[randomIndex];
        }
        else
        {
            return string.Empty;
        }
    }
}
