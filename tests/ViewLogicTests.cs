using UnityEngine;
using Xunit;

public class ViewLogicTests
{
    [Fact]
    public void AViewsAwakeCreatesItsLogicByNameAndTheLogicFillsTheViewsHooks()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = new GameObject("teamlistpanel");
        // Inactive before AddComponent so Awake does not run yet; that lets the test see the hooks
        // still null before the panel is shown.
        go.SetActive(false);
        TeamListData view = go.AddComponent<TeamListData>();
        // The logic's Awake hides NullTeam (asserted below), so the view needs a real object
        // there.
        view.NullTeam = new GameObject("NullTeam");
        Assert.Null(view.LogicAFUIInit);

        // Awake runs when the panel is shown: HotInterface builds LogicLibrary.TeamListLogic by
        // name, and the logic answers TeamList_Awake by filling the view's Logic* hooks.
        go.SetActive(true);
        Assert.NotNull(view.LogicAFUIInit);
        Assert.NotNull(view.LogicOnDestroy);
        Assert.NotNull(view.LogicGou_Click);
        Assert.NotNull(view.LogicButton1_Click);
        Assert.False(view.NullTeam.activeSelf);

        Object.DestroyImmediate(go);
    }

    [Fact]
    public void AFrameAnimationTakesTheNewPrefixOfAChange()
    {
        GameObject go = new GameObject("effect");
        AFFrameAnimation anim = go.AddComponent<AFFrameAnimation>();
        anim.spriteList = new System.Collections.Generic.List<UISprite> { go.AddComponent<UISprite>() };

        // Two changes with no frame between them: the sprite must already show the second prefix
        // at its first frame, purple_0, not a leftover blue_ name.
        anim.ChangeAnimation("blue_", 0, 11, 0.1f);
        anim.ChangeAnimation("purple_", 0, 11, 0.1f);
        Assert.Equal("purple_0", anim.spriteList[0].spriteName);

        Object.DestroyImmediate(go);
    }

    [Fact]
    public void ALockedBondWhosePrerequisiteIsNotInTheTableStillSetsUpItsRow()
    {
        GameObject go = new GameObject("fate");
        go.SetActive(false);
        CardDetailsItemView row = go.AddComponent<CardDetailsItemView>();
        row.lock_lbl = go.AddComponent<UILabel>();
        row.bg_spr = go.AddComponent<UISprite>();
        row.state_go = new GameObject("state");
        row.active_go = new GameObject("active");
        row.item_tf = new GameObject("items").transform;
        // The prerequisite id is one the fate table is not expected to hold; SetInfo with a null
        // node must still hide the state and active objects instead of stopping early.
        row.DB = new card_fateDB { _unlock_need_fate_id = 987654 };

        row.SetInfo((CardSystem.FateNode)null);
        Assert.False(row.state_go.activeSelf);
        Assert.False(row.active_go.activeSelf);

        Object.DestroyImmediate(go);
    }

    [Fact]
    public void AFrameAnimationChangedToAShorterRangeRestartsPastItsEnd()
    {
        PlayerLoopStandIn.Reset();
        // With 0.1 s frames and 0.1 s per sprite, each frame moves one sprite on.
        PlayerLoopStandIn.FixedFrameTime = 0.1f;
        try
        {
            GameObject go = new GameObject("effect");
            AFFrameAnimation anim = go.AddComponent<AFFrameAnimation>();
            anim.spriteList = new System.Collections.Generic.List<UISprite> { go.AddComponent<UISprite>() };
            anim.ChangeAnimation("blue_", 0, 11, 0.1f);
            PlayerLoopStandIn.RunFrames(11);
            // Eleven frames over the range 0 to 11 leave the animation on its last sprite,
            // blue_10.
            Assert.Equal("blue_10", anim.spriteList[0].spriteName);

            // The new range ends at 7 while the current index is 10; the change must restart at
            // lvan0 rather than keep an index past the new end.
            anim.ChangeAnimation("lvan", 0, 7, 0.125f);
            Assert.Equal("lvan0", anim.spriteList[0].spriteName);

            Object.DestroyImmediate(go);
        }
        finally
        {
            PlayerLoopStandIn.FixedFrameTime = 0f;
        }
    }

    [Fact]
    public void RandomStartFrameAnimationsShowTheFrameTheyStartOn()
    {
        PlayerLoopStandIn.Reset();
        AFFrameAnimation[] anims = new AFFrameAnimation[3];
        for (int i = 0; i < anims.Length; i++)
        {
            GameObject go = new GameObject("effect" + i);
            anims[i] = go.AddComponent<AFFrameAnimation>();
            anims[i].spriteList = new System.Collections.Generic.List<UISprite> { go.AddComponent<UISprite>() };
            anims[i].prefix = "p";
            anims[i].suffixBegin = 500;
            anims[i].suffixEnd = 511;
            // At 10 s per sprite, no sprite step can happen in the single frame run below, so the
            // name still shows the starting frame.
            anims[i].updateTime = 10f;
            anims[i].isRandom = true;
        }

        // Start runs in the first frame: the third one starts on the shared counter's 501.
        PlayerLoopStandIn.RunFrame();
        foreach (AFFrameAnimation anim in anims)
        {
            // Compared with suffixBegin as read after Start, so the check holds whichever start
            // each animation picked.
            Assert.Equal("p" + anim.suffixBegin, anim.spriteList[0].spriteName);
            Object.DestroyImmediate(anim.gameObject);
        }
    }

    [Fact]
    public void AHorizontalShakeWithAnUnknownIdDoesNotBlockTheNextOne()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = new GameObject("camera");
        CameraShakeEffect shake = go.AddComponent<CameraShakeEffect>();
        // This id has no row in camera_shake_eff_configDBDict; two frames let any shake it started
        // run before the next one.
        shake.InitHorizontalShake(987654, false);
        PlayerLoopStandIn.RunFrames(2);

        // Type 4 is the value CheckShakingType must report once the known shake is taken.
        JsonDB.camera_shake_eff_configDBDict[987655] = new camera_shake_eff_configDB
        {
            _id = 987655, _shake_type = 4, _horizontal_speed = 50, _horizontal_count = 5,
            _horizontal_strength = 20, _horizontal_decay = 0.8f,
        };
        try
        {
            shake.InitHorizontalShake(987655, false);
            Assert.Equal(4, shake.CheckShakingType());
        }
        finally
        {
            // Removed so the shared table keeps no test row for later tests.
            JsonDB.camera_shake_eff_configDBDict.Remove(987655);
            Object.DestroyImmediate(go);
        }
    }

    [Fact]
    public void AFashionListShownWithoutAScrollBarRefreshesTheWornItem()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = new GameObject("fashion");
        go.AddComponent<UIPanel>();
        go.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        fashionScrollView_svView view = go.AddComponent<fashionScrollView_svView>();
        view.guanZhiItemGrid_grid = new GameObject("grid").AddComponent<UIGrid>();
        view.guanZhiItemGrid_grid.transform.parent = go.transform;
        // No scroll bar is assigned, and the lists are empty; RefreshWearState must still reach
        // the grid's items.
        view.InitShow(new System.Collections.Generic.List<fashion.FashionData>(),
            new System.Collections.Generic.List<fashionsystemDB>(), null, (int)FashionSysType.ROLEFASHION);

        // The item is matched to the worn entry with nID 2005; its state sprite starts hidden so
        // the refresh has to show it.
        GameObject item = new GameObject("2_2005");
        item.transform.parent = view.guanZhiItemGrid_grid.transform;
        Fashion_ItemView itemView = item.AddComponent<Fashion_ItemView>();
        itemView.state_spr = new GameObject("state").AddComponent<UISprite>();
        itemView.state_spr.gameObject.SetActive(false);

        view.RefreshWearState(new System.Collections.Generic.List<fashion.FashionData>
        {
            new fashion.FashionData { nID = 2005, nState = 2 },
        });
        Assert.True(itemView.state_spr.gameObject.activeSelf);

        Object.DestroyImmediate(go);
    }

    /// <summary>
    /// Records the index DataConfig gives each cell; -1 marks a cell that was never configured.
    /// </summary>
    class ScrollCell : NGUIScrollItemBase
    {
        public int index = -1;
        public override void DataConfig(int index) { this.index = index; }
    }

    /// <summary>
    /// Reads the configured index of every cell under the grid, in child order.
    /// </summary>
    static System.Collections.Generic.List<int> ShownIndexes(Transform grid)
    {
        System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();
        foreach (Transform cell in grid)
        {
            indexes.Add(cell.GetComponent<ScrollCell>().index);
        }
        return indexes;
    }

    [Fact]
    public void AnInfiniteListMovedSeveralLinesAtOnceFillsTheWholeView()
    {
        PlayerLoopStandIn.Reset();
        GameObject go = new GameObject("list");
        UIPanel panel = go.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // The clip region is x, y, width, height: 100 wide and 500 high, so five 100-high lines
        // fit in the view.
        panel.baseClipRegion = new Vector4(0f, -200f, 100f, 500f);
        UIScrollView view = go.AddComponent<UIScrollView>();
        view.movement = UIScrollView.Movement.Vertical;
        NGUIInfiniteScroll scroll = go.AddComponent<NGUIInfiniteScroll>();
        scroll.mRow = 1;
        scroll.ItemHight = 100;
        scroll.ItemWight = 100;
        Transform grid = new GameObject("grid").transform;
        grid.parent = go.transform;
        GameObject item = new GameObject("item");
        item.AddComponent<UISprite>().SetDimensions(100, 100);
        item.AddComponent<ScrollCell>();
        // Fifty cells from the item template in one column; the frame that follows lets the list
        // lay itself out.
        scroll.InitCellData(50, item, grid);
        PlayerLoopStandIn.RunFrame();

        // A 500 high view of 100 high lines: a move of five lines down shows lines 5 to 9.
        view.MoveRelative(new Vector3(0f, 500f, 0f));
        // Applied at once, so the position can be checked without running frames; 500 lies inside
        // the 5000-high content and stays put.
        view.RestrictWithinBounds(true);
        Assert.Equal(500f, go.transform.localPosition.y, 1);
        Assert.Contains(9, ShownIndexes(grid));

        view.MoveRelative(new Vector3(0f, -500f, 0f));
        view.RestrictWithinBounds(true);
        Assert.Equal(0f, go.transform.localPosition.y, 1);
        Assert.Contains(0, ShownIndexes(grid));

        Object.DestroyImmediate(go);
        // The template was never parented under the list, so it is destroyed on its own.
        Object.DestroyImmediate(item);
    }
}
