/*
 * Fills a weekly activity panel. Awake sets the description tip, starts a coroutine that creates
 * one row per huodongzhouDB entry in the grid, and moves the today marker under the label for the
 * current weekday. A coroutine runs synchronously up to its first yield, so SetTodayIcon runs
 * after the first batch of rows exists. The highlight's height follows the final row count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
public class WeeklyPanelDataView : MonoBehaviour
{
    public UISprite sprite_now_spr;
    public UIGrid grid_itemsParent_grid;
    public UILabel label_despTip_lbl;
    public UISprite sprite_Select;
    public UIScrollView sv_Items;
    public List<UILabel> listDays = new List<UILabel>();

    public GameObject Go_WeeklyItem;

    private void Awake()
    {
        label_despTip_lbl.text = Global.GetTip("TIP_WEEKLYPANEL_DESP");
        StartCoroutine(CreateItems());
        SetTodayIcon();
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private IEnumerator CreateItems()
    {
        int count = 0;

        foreach (huodongzhouDB huodongzhouDB in JsonDB.huodongzhouDBDict.Values)
        {
            GameObject createGameObject = Instantiate(Go_WeeklyItem);
            createGameObject.transform.parent = grid_itemsParent_grid.transform;
            createGameObject.transform.localScale = Vector3.one;
            createGameObject.transform.localPosition = Vector3.zero;
            // The running count is passed to each row as its index.
            createGameObject.GetComponent<WeeklyItemDataView>().SetData(huodongzhouDB, count);
            // This yields after the rows at count 4, 8 and so on. So 10 entries are built over
            // three frames, as rows 0-4, then 5-8, then 9.
            if (count != 0 && count % 4 == 0)
            {
                yield return null;
            }

            grid_itemsParent_grid.repositionNow = true;
            count++;
        }

        sprite_Select.GetComponent<UIWidget>().width = 108;
        // The highlight height is 46 per grid child, so 7 rows give 322.
        sprite_Select.GetComponent<UIWidget>().height = (int)(46 * grid_itemsParent_grid.transform.childCount);
        sv_Items.contentPivot = UIWidget.Pivot.TopLeft;
    }

    private void SetTodayIcon()
    {
        DateTime dateTime = DateTime.Now;
        // DayOfWeek formats as 0 for Sunday to 6 for Saturday, so Sunday is mapped to 7 to
        // land in the seventh column.
        int dayweek = Convert.ToInt32(dateTime.DayOfWeek.ToString("d"));
        if (dayweek == 0) dayweek = 7;
        if (dayweek > 0 && dayweek < 8)
        {
            sprite_now_spr.transform.parent = listDays[dayweek - 1].gameObject.transform;
            sprite_now_spr.transform.localPosition = new Vector3(0, 0, 0);
            GameObjectExpand.AFShow(sprite_now_spr.gameObject);
            // The highlight's x moves 114 per day from -404, so Monday (1) sits at -290 and Sunday
            // (7) at 394.
            sprite_Select.transform.localPosition = new Vector3(-404 + 114 * dayweek, 215, 0);
        }
        else
        {
            GameObjectExpand.AFHide(sprite_now_spr.gameObject);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
