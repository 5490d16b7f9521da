/*
 * Plays a one-by-one reveal of newly received entries, then passes the whole list on to the
 * "xiakeresultpanel" panel. The "type" key of the parameter dictionary picks the data shape: "1"
 * means a List<int> of ids and "2" means a List<hero.RecruitResultNode>. For each entry the
 * coroutine shows the effect under effect_tf, writes the entry into a single reused item under
 * getNewXiaKeItem_grid, and waits one cached delay. After one more delay, the same type and list
 * open the result panel, or are sent with "refreshShowInfo_Result" if that panel is already
 * displayed. showCo holds the running reveal, and starting a new reveal stops the old one.
 */
using static GarteRel.StaticData;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GetNewXiaKePanelView : CustomBehavior {

    

    public Transform resultShow_tf;
    public UIGrid down_grid;

    public GameObject zhaoMu_go;
   
    public UILabel costGold_lbl;
    public UISprite costGold_spr;
    public GameObject zhaoMu5_go;
    public UILabel zhaoMu5Btn_lbl;

    public GameObject closeBtn_go;
    public GameObject close_go;

    public GameObject getNewXiaKePanel_go;
    public Transform effect_tf;

    public UIGrid getNewXiaKeItem_grid;
    public GameObject newXiaKeItem;
    private GameObject newGetItem;
    private Coroutine showCo;

    private void AddUIListeners() {
       
    }

    private void AddListeners() {
        
    }

    private void RemoveListeners() {
      
    }

    /// <summary>
    /// A null param returns at once, so whatever the item and effect showed before stays on screen.
    /// </summary>
    public override void Init(object param) {
        if (param == null) {
            return;
        }

        InitShowInfo(param);

        return;
    }

    /// <summary>
    /// "type" is compared through ToString, so a string "1" and a boxed int 1 both match. A missing
    /// key or any other type value shows nothing. If param is not a Dictionary&lt;string,
    /// object&gt;, info_dic is null, and the empty catch swallows the exception.
    /// </summary>
    public void InitShowInfo(object param) {
        try {
            Dictionary<string, object> info_dic = param as Dictionary<string, object>;
            if (info_dic.ContainsKey("type")) {
                if (info_dic["type"].ToString() == "1") {
                    List<int> ids = info_dic["data"] as List<int>;
                    StartShow(ids);
                } else if (info_dic["type"].ToString() == "2") {
                    List<hero.RecruitResultNode> datas = info_dic["data"] as List<hero.RecruitResultNode>;
                    StartShow(datas);
                }

            }
        } catch {

        }
        


        return;
    }

    /// <summary>
    /// The effect is loaded only while effect_tf has no children. Later calls pass effect_tf to
    /// AFHideShow instead of loading a second copy.
    /// </summary>
    private void CreatEffect() {
        if (effect_tf.childCount > 0) {
            GameObjectExpand.AFHideShow(effect_tf.gameObject);
            return;
        }
        UIEffectParam uIEffectParam = new UIEffectParam();
        uIEffectParam.effectName = "xiake_huodexiake_effect";
        uIEffectParam.parentTf = effect_tf;
        uIEffectParam.uiCenterSprite = effect_tf.GetComponent<UISprite>();
        uIEffectParam.loadDoneAction = LoadEffectDone;
        UIEffectManager.Instance.LoadUIEffect(uIEffectParam, SourceLoderType.EFECT);

    }

    /// <summary>
    /// Called once loading finishes; sets the loaded effect to a uniform scale of 1 and a y of 0.
    /// </summary>
    private void LoadEffectDone(GameObject go) {
        TransformExpand.AFSetScaleAll(go.transform, 1f);
        TransformExpand.AFSetY(go.transform, 0f);
    }


    /// <summary>
    /// One item instance is shared by the whole reveal. It is created from the newXiaKeItem prefab
    /// on first use, renamed to drop Unity's "(Clone)" suffix, and the grid is repositioned that
    /// once. Each later call only overwrites its contents.
    /// </summary>
    private void UpdateNewGetItemInfo(int heroId) {
        if (newGetItem == null) {
            newGetItem = GameObject.Instantiate(newXiaKeItem) as GameObject;
            newGetItem.name = newXiaKeItem.name;
            newGetItem.transform.SetParent(getNewXiaKeItem_grid.transform, false);
            getNewXiaKeItem_grid.Reposition();
        }
        newGetItem.transform.GetComponent<GetNewXiaKeItemView>().InitShowInfo(heroId);
    }

    /// <summary>
    /// Same reuse rule as the int overload, but it passes the whole record to the item view.
    /// </summary>
    private void UpdateNewGetItemInfo(hero.RecruitResultNode data) {
        if (newGetItem == null) {
            newGetItem = GameObject.Instantiate(newXiaKeItem) as GameObject;
            newGetItem.name = newXiaKeItem.name;
            newGetItem.transform.SetParent(getNewXiaKeItem_grid.transform, false);
            getNewXiaKeItem_grid.Reposition();
        }
        newGetItem.transform.GetComponent<GetNewXiaKeItemView>().InitShowInfo(data);
    }


    /// <summary>
    /// Stopping the old coroutine keeps two reveals from writing to the same item. The stopped
    /// reveal never reaches the result-panel step.
    /// </summary>
    private void StartShow(List<int> idList) {
        if (showCo != null) {
            StopCoroutine(showCo);
        }
        showCo = StartCoroutine(ShowItem(idList));
    }

    /// <summary>
    /// With three ids there are three effect-and-update steps, each followed by a wait, then one
    /// extra wait: four waits before the result panel. An empty list gives one wait, then the panel
    /// receives the empty list.
    /// </summary>
    private IEnumerator ShowItem(List<int> idList) {
        for (int i = 0; i < idList.Count; i++) {
            CreatEffect();
            UpdateNewGetItemInfo(idList[i]);
            yield return WaitForSecondsCache.WaitForSeconds_08;
        }

        yield return WaitForSecondsCache.WaitForSeconds_08;
        Dictionary<string, object> info_dic = new Dictionary<string, object>();
        info_dic.Add("type", "1");
        info_dic.Add("data", idList);
        // When the result panel is already showing, it gets the data by message instead of being
        // opened again.
        if (!UIManager.GetInstance().IsPanelDisplay("xiakeresultpanel")) {
            UIManager.GetInstance().Open("xiakeresultpanel", info_dic, 1000, null, null, false, UIManager.UILayerType.Default);
        } else {
            AllaNor.MsgDispatch.SendMsg("refreshShowInfo_Result", info_dic, false);
        }

        yield break;
    }

    private void StartShow(List<hero.RecruitResultNode> datas) {
        if (showCo != null) {
            StopCoroutine(showCo);
        }
        showCo = StartCoroutine(ShowItem(datas));
    }

    /// <summary>
    /// Mirrors the int path. It tags the data as "2" so the result panel can tell which list shape
    /// it is receiving.
    /// </summary>
    private IEnumerator ShowItem(List<hero.RecruitResultNode> datas) {
        for (int i = 0; i < datas.Count; i++) {
            CreatEffect();
            UpdateNewGetItemInfo(datas[i]);
            yield return WaitForSecondsCache.WaitForSeconds_08;
        }

        yield return WaitForSecondsCache.WaitForSeconds_08;
        Dictionary<string, object> info_dic = new Dictionary<string, object>();
        info_dic.Add("type", "2");
        info_dic.Add("data", datas);
        if (!UIManager.GetInstance().IsPanelDisplay("xiakeresultpanel")) {
            UIManager.GetInstance().Open("xiakeresultpanel", info_dic, 1000, null, null, false, UIManager.UILayerType.Default);
        } else {
            AllaNor.MsgDispatch.SendMsg("refreshShowInfo_Result", info_dic, false);
        }

        yield break;
    }

    public void ZhaoMu5Click(GameObject go) {
        

        return;
    }

    public void CloseClick(GameObject go) {

        return;
    }

    public void PlaySound() {

        Global.OpenCloseSound();

        return;
    }
}
