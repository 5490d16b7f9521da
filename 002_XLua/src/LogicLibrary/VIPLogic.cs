using System;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the VIP panel: two pages on one scroll bar with a point for each, and a buy
    /// button that opens the price prompt. The view sends "vIP_" messages with itself as the
    /// payload.
    /// </summary>
    internal class VIPLogic
    {
        private VIPData DataClass;

        /// <summary>
        /// The page shown, 1 or 2; its point carries the lit sprite.
        /// </summary>
        private int mPage = 1;

        public VIPLogic()
        {
            MsgDispatch.AddListener("vIP_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("vIP_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("vIP_Update", new Action<object>(Update));
            MsgDispatch.AddListener("vIP_Buy_Click", new Action<object>(Buy_Click));
            MsgDispatch.AddListener("vIP_Cancel_Click", new Action<object>(Cancel_Click));
            MsgDispatch.AddListener("vIP_Page1_Click", new Action<object>(Page1_Click));
            MsgDispatch.AddListener("vIP_Page2_Click", new Action<object>(Page2_Click));
            MsgDispatch.AddListener("vIP_OnDragFinished", new Action<object>(OnDragFinished));
            MsgDispatch.AddListener("vIP_PlaySound", new Action<object>(PlaySound));
            MsgDispatch.AddListener("vIP_LQ_Click", new Action<object>(LQ_Click));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (VIPData)param;
                this.DataClass.TipPanel.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("vIP_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("vIP_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("vIP_Update", new Action<object>(Update));
            MsgDispatch.RemoveListener("vIP_Buy_Click", new Action<object>(Buy_Click));
            MsgDispatch.RemoveListener("vIP_Cancel_Click", new Action<object>(Cancel_Click));
            MsgDispatch.RemoveListener("vIP_Page1_Click", new Action<object>(Page1_Click));
            MsgDispatch.RemoveListener("vIP_Page2_Click", new Action<object>(Page2_Click));
            MsgDispatch.RemoveListener("vIP_OnDragFinished", new Action<object>(OnDragFinished));
            MsgDispatch.RemoveListener("vIP_PlaySound", new Action<object>(PlaySound));
            MsgDispatch.RemoveListener("vIP_LQ_Click", new Action<object>(LQ_Click));
        }

        /// <summary>
        /// Shows the VIP time left (VIPData.VIPTIME, kept by the main screen) as "hh:mm:ss"; a
        /// spent VIP time shows as zero.
        /// </summary>
        private void Update(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.DataClass.VIPTime.text = TimeFormatHelper.Second2Display(VIPData.VIPTIME, true);
        }

        /// <summary>
        /// Opens the prompt with the VIP price.
        /// </summary>
        private void Buy_Click(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.DataClass.TipLabel.text = VIPData.VIP_PRICE.ToString();
            this.DataClass.TipPanel.AFShow();
        }

        private void Cancel_Click(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.DataClass.TipPanel.AFHide();
        }

        private void Page1_Click(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.ShowPage(1);
        }

        private void Page2_Click(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.ShowPage(2);
        }

        /// <summary>
        /// A drag that ends in the first half of the bar settles on page 1, else on page 2.
        /// </summary>
        private void OnDragFinished(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            this.ShowPage(this.DataClass.mScroll.value < 0.5f ? 1 : 2);
        }

        /// <summary>
        /// Moves the bar to the page's end and, when the page changes, the lit sprite to its
        /// point by swapping the two points' sprites.
        /// </summary>
        private void ShowPage(int page)
        {
            this.DataClass.mScroll.value = page == 1 ? 0f : 1f;
            if (page != this.mPage)
            {
                string spriteName = this.DataClass.Point1.spriteName;
                this.DataClass.Point1.spriteName = this.DataClass.Point2.spriteName;
                this.DataClass.Point2.spriteName = spriteName;
                this.mPage = page;
            }
        }

        private void PlaySound(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }

        /// <summary>
        /// A VIP reward is claimed in the VIP window (1108), which opens while its reward mark is
        /// up, as the main screen's claim button does.
        /// </summary>
        private void LQ_Click(object param)
        {
            if (this.DataClass != (VIPData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            if (RedPointTipsData.HasRedPoint(1108))
            {
                SystemOpenUtil.OpenPanel(1108);
            }
            else
            {
                Global.Alert("没有可领取奖励");
            }
        }
    }
}
