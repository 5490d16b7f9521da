/*
 * Shows one day of a seven-day reward panel. SetData splits an underscore-separated message. The
 * last field is a key kept for claiming, the second-to-last is a state code that picks the state
 * sprite, and the earlier fields are reward items built from the prefab. Items are spaced closer
 * and shrunk more as the field count grows. LingQu passes the key to IconTalk only while the state
 * sprite is "lingqu_a", and SuccessLq switches the sprite to the claimed one.
 */
using DG.Tweening;
using UnityEngine;

public class SevenDayCzObj : MonoBehaviour
{
    public UIMsgReceive _UIMsgReceive;
    public Transform m_ItemTransform;
    public GameObject m_ItemPrefab;
    public UISprite m_DaySp;
    public UISprite m_DaySpRight;
    public UISprite m_LqStateSp;
    private int mIndex;
    private string mLqStr = "";
    public string mDay = "";

    void Start()
    {
        _UIMsgReceive = Global.mUIReceive.GetComponent<UIMsgReceive>();
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="msg">1_showimg_num_stype</param>
    /// <param name="index">第几天</param>
    public void SetData(string msg, int index, string day)
    {
        mIndex = index;
        mDay = day;
        // Both day sprites are named by the index, so day 3 uses the sprite "3".
        m_DaySp.spriteName = m_DaySpRight.spriteName = mIndex.ToString();
        m_DaySp.MakePixelPerfect();
        m_DaySpRight.MakePixelPerfect();
        // For "101*2_205*1_4_key": j=3 stores "key", j=2 picks "lingqu_a", and j=1 and j=0 build
        // items at x=110 and x=0 with scale 1.
        string[] data = msg.Split('_');
        // With no '_' in the message nothing is changed, so any earlier state stays.
        if (data.Length > 1)
        {
            for (int j = data.Length - 1; j >= 0; j--)
            {
                if (j == data.Length - 1)
                {
                    mLqStr = data[j];
                }
                else if (j == data.Length - 2)
                {
                    // Codes outside 1–5 keep the previous sprite name but still resize it.
                    switch (data[j])
                    {
                        case "1":
                            m_LqStateSp.spriteName = "weikaiqi";
                            break;
                        case "2":
                            m_LqStateSp.spriteName = "lingqu_b";
                            break;
                        case "3":
                            m_LqStateSp.spriteName = "yijisu";
                            break;
                        case "4":
                            m_LqStateSp.spriteName = "lingqu_a";
                            break;
                        case "5":
                            m_LqStateSp.spriteName = "yilingqu";
                            break;
                    }
                    m_LqStateSp.MakePixelPerfect();
                }
                else
                {
                    if (j > 8) 
                    { 
                        break;
                    }

                    GameObject go = GameObject.Instantiate(m_ItemPrefab);
                    go.transform.parent = m_ItemTransform;
                    // Layout by field count: fewer than 8 gives 110 spacing at scale 1, 8 gives 90
                    // at 0.8, 9 gives 80 at 0.7, and 10 gives 70 at 0.6. Any other count leaves
                    // the transform as it was after reparenting.
                    if(data.Length < 8)
                    {
                        go.transform.localPosition = new Vector3(110 * j, 0, 0);
                        go.transform.localScale = Vector3.one;
                    }
                    else if(data.Length == 8)
                    {
                        go.transform.localPosition = new Vector3(90 * j, -10, 0);
                        go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    }
                    else if(data.Length == 9)
                    {
                        go.transform.localPosition = new Vector3(80 * j, -15, 0);
                        go.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    }
                    else if(data.Length == 10)
                    {
                        go.transform.localPosition = new Vector3(70 * j, -20, 0);
                        go.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

                    }

                    // Points the item's button message at this object, so the call it names lands
                    // here.
                    UIButtonMessage messageTarget = go.GetComponent<UIButtonMessage>();
                    if (messageTarget != null)
                    { messageTarget.target = this.gameObject; }

                    RewardItem itemData = go.GetComponent<RewardItem>();
                    if (itemData != null)
                    {
                        // An item field is "a*b": a is parsed as the item id (0 if it does not
                        // parse), and b is passed on as a string. A field without '*' leaves the
                        // item unset.
                        string[] strList = data[j].Split('*');
                        if (strList.Length > 1)
                        {
                            int itemID = 0;
                            int.TryParse(strList[0], out itemID);
                            itemData.AutoSetData(itemID, strList[1]);
                        }
                    }
                }
            }
        }
    }

    private void ShowItemTips(GameObject go)
    {
        if (go == null) return;
        RewardItem itemData = go.GetComponent<RewardItem>();
        if (itemData != null)
        {
        }
    }
    private void LingQu()
    {
        // Only the "lingqu_a" state (code 4) allows a claim.
        if (m_LqStateSp.spriteName == "lingqu_a")
        {
            Global.OpenCloseSound();
            Global.mInterClient.IconTalk("qtcz", "",mLqStr);
        }
    }

    public void SuccessLq()
    {
        // Switching to the same sprite as code 5 blocks LingQu from sending the claim again.
        m_LqStateSp.spriteName = "yilingqu";
        m_LqStateSp.MakePixelPerfect();
        Vector3 localScale= m_LqStateSp.transform.localScale;
        m_LqStateSp.transform.localScale = new Vector3(localScale.x, localScale.y, localScale.z);
    }
}
