using System.Collections.Generic;
using UnityEngine;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of one seven-day reward item. The view calls its public methods by name through
    /// HotInterface.CallMethod; each item has its own logic object.
    /// </summary>
    public class SevenDayItemLogic
    {
        private SevenDayItemData DataClass;

        /// <summary>
        /// The object told of clicks, through the view's CallBackMeth.
        /// </summary>
        private GameObject mTarget;

        public void OnAwake(object param)
        {
            this.DataClass = (SevenDayItemData)param;
            this.DataClass.HideSelect.AFHide();
        }

        /// <summary>
        /// The spinner shows only for an item that loads its icon.
        /// </summary>
        public void OnStart()
        {
            this.DataClass.Loading.SetActive(this.DataClass.StartLoading);
        }

        /// <summary>
        /// Turns the spinner 8 degrees every 0.01 s of unscaled time until the icon has a texture,
        /// then hides it.
        /// </summary>
        public void OnUpdate()
        {
            if (!this.DataClass.StartLoading)
            {
                return;
            }
            if (this.DataClass.ItemTex.mainTexture == null)
            {
                this.DataClass.LoadingTime += Time.unscaledDeltaTime;
                if (this.DataClass.LoadingTime >= 0.01f)
                {
                    this.DataClass.LoadingTime = 0f;
                    this.DataClass.Loading.transform.Rotate(new Vector3(0, 0, -8));
                }
            }
            else
            {
                this.DataClass.StartLoading = false;
                this.DataClass.Loading.AFHide();
            }
        }

        /// <summary>
        /// param holds the object told of clicks under "target" and the item's place under "pos".
        /// </summary>
        public void init(Dictionary<string, object> param)
        {
            this.mTarget = (GameObject)param["target"];
            this.DataClass.Pos = (int)param["pos"];
        }

        /// <summary>
        /// Tells the target of the click through the method the view names in CallBackMeth; an
        /// item with no target or no method name does nothing.
        /// </summary>
        public void On_Click()
        {
            if (this.mTarget != null && this.DataClass.CallBackMeth != "")
            {
                this.mTarget.SendMessage(this.DataClass.CallBackMeth, this.DataClass);
            }
        }

        /// <summary>
        /// Frames this item and clears the frame of the other items beside it.
        /// </summary>
        public void On_Selected()
        {
            foreach (Transform child in this.DataClass.transform.parent)
            {
                SevenDayItemData other = child.GetComponent<SevenDayItemData>();
                if (other != null)
                {
                    other.HideSelect.SetActive(other == this.DataClass);
                }
            }
        }

        public void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        /// <summary>
        /// Empties the item for reuse: no icon, name or count.
        /// </summary>
        public void ClearItemObj()
        {
            this.DataClass.ItemTex.mainTexture = null;
            this.DataClass.Name.text = "";
            this.DataClass.Num.text = "";
        }
    }
}
