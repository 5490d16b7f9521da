/*
 * Drives an animated highlight overlay for a button, reacting to "buttonEffect_*" messages on
 * AllaNor.MsgDispatch. The constructor registers every handler. Awake binds the instance to the
 * first ButtonEffectData it receives, and most handlers then ignore messages whose payload (or its
 * "this" entry) is a different data object, so many instances can share the same message names.
 * OnEnable lazily builds a child object under the data's spriteTarget with a UISprite and an
 * AFFrameAnimation. SetActive records the wanted visibility in selfActive, so it still applies if
 * the object is built later. ChangeColor swaps the animation's frame prefix, and OnDestroy for the
 * bound data unregisters all eight listeners.
 */
using System.Collections.Generic;
using UnityEngine;
namespace LogicLibrary
{
    class ButtonEffectLogic
    {
        /// <summary>
        /// The data object this instance serves; null until the first Awake, then used as the
        /// identity filter in the handlers.
        /// </summary>
        ButtonEffectData buttonEffect;
        /// <summary>
        /// The created effect object; null until OnEnable or TestAdd builds it.
        /// </summary>
        private GameObject obj;
        /// <summary>
        /// Starts true and holds the last visibility sent through SetActive, so an object built
        /// later starts in that state.
        /// </summary>
        private bool selfActive;
        /// <summary>
        /// Maps a color to the sprite-name prefix given to AFFrameAnimation; ChangeColor ignores
        /// any color without an entry.
        /// </summary>
        Dictionary<ButtonEffectData.ButtonColor, string> colorDic;
        public ButtonEffectLogic()
        {
            selfActive = true;
            colorDic = new Dictionary<ButtonEffectData.ButtonColor, string> 
            {
                {ButtonEffectData.ButtonColor.GREEN, "lvan"},
                {ButtonEffectData.ButtonColor.RED, "hongan"},
            };


            // Every instance listens on the same message names and filters by payload inside each
            // handler.
            AllaNor.MsgDispatch.AddListener("buttonEffect_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("buttonEffect_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("buttonEffect_OnEnable", OnEnable);
            AllaNor.MsgDispatch.AddListener("buttonEffect_SetActive", SetActive);

            AllaNor.MsgDispatch.AddListener("buttonEffect_ChangeColor", ChangeColor);

            AllaNor.MsgDispatch.AddListener("buttonEffect_TestAdd", TestAdd);
            AllaNor.MsgDispatch.AddListener("buttonEffect_ClearTest", ClearTest);
            AllaNor.MsgDispatch.AddListener("buttonEffect_TestChangeColor", TestChangeColor);
        }


        /// <summary>
        /// Only the first call binds; a later call with another data object leaves the binding
        /// unchanged.
        /// </summary>
        void Awake(object param)
        {
            if (buttonEffect == null)
            {
                buttonEffect = (ButtonEffectData)param;
            }
            else if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }

        }

        void OnDestroy(object param)
        {
            // Only the bound instance unregisters, so destroying one button leaves the other
            // instances listening.
            if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_OnEnable", OnEnable);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_SetActive", SetActive);

            AllaNor.MsgDispatch.RemoveListener("buttonEffect_ChangeColor", ChangeColor);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_TestAdd", TestAdd);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_ClearTest", ClearTest);
            AllaNor.MsgDispatch.RemoveListener("buttonEffect_TestChangeColor", TestChangeColor);
        }

        void OnEnable(object param)
        {
            if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }
            if (!obj && buttonEffect.spriteTarget)
            {
                // The first OnEnable builds the effect object under the target and keeps it in
                // obj; later OnEnable calls reuse it.
                obj = AddButtonEffect(buttonEffect.spriteTarget);
                obj.SetActive(selfActive);
            }
        }

        public void SetActive(object param)
        {
            // The payload is a dictionary with "this" (the ButtonEffectData) and "param" (a bool).
            var dir = (Dictionary<string, object>)param;
            if (buttonEffect != (ButtonEffectData)dir["this"])
            {
                return;
            }
            selfActive = (bool)dir["param"];
            if (obj)
            {
                obj.SetActive(selfActive);
            }
        }

        /// <summary>
        /// 修改颜色
        /// </summary>
        public void ChangeColor(object param)
        {
            var dir = (Dictionary<string, object>)param;
            // Only a two-entry dictionary is checked against "this"; a dictionary of any other
            // size, such as TestChangeColor's one-entry call, is applied to this instance without
            // that check.
            if (dir.Count == 2)
            {
                if(buttonEffect != (ButtonEffectData)dir["this"])
                {
                    return;
                }
            }
            
            ButtonEffectData.ButtonColor color = (ButtonEffectData.ButtonColor)dir["param"];

            if (!colorDic.ContainsKey(color))
            {
                return;
            }

            // Restarts the animation with the new prefix and the same frame range 0–7 and update
            // time 0.125 that NewAFFrameAnimation sets; for example, RED plays the frames starting
            // "hongan".
            obj.GetComponent<AFFrameAnimation>().ChangeAnimation(colorDic[color], 0, 7, 0.125f);

        }

        public void TestAdd(object param)
        {
            if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }
            if (buttonEffect.spriteTarget)
            {
                // Builds a new effect object on each call and replaces the obj reference; unlike
                // OnEnable, it does not apply selfActive.
                obj = AddButtonEffect(buttonEffect.spriteTarget);
            }

        }

        public void ClearTest(object param)
        {
            if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }
        }

        public void TestChangeColor(object param)
        {
            if (buttonEffect != (ButtonEffectData)param)
            {
                return;
            }

            // Only "param" is set, so ChangeColor skips its "this" check.
            var dic = new Dictionary<string, object>();
            dic.Add("param", ButtonEffectData.ButtonColor.RED);
            ChangeColor(dic);
        }


        private GameObject AddButtonEffect(UIWidget widget)
        {
            GameObject obj = NewGameObject(widget);
            AddAFFrameAnimation(obj, widget);
            return obj;
        }

        private GameObject NewGameObject(UIWidget widget)
        {
            // Parented to the widget with unit scale at buttonEffect.offset, and given the
            // widget's layer so the same camera renders it.
            return new GameObject()
            {
                transform = { parent = widget.transform, localScale = Vector3.one, localPosition = buttonEffect.offset },
                name = "ButtonEffect",
                layer = widget.gameObject.layer
            }; ;
        }

        private void AddAFFrameAnimation(GameObject obj, UIWidget widget)
        {
            UISprite spr = NewSprite(obj, widget);
            NewAFFrameAnimation(obj, spr);
        }

        private UISprite NewSprite(GameObject obj, UIWidget widget)
        {
            // A fresh GameObject carries only a Transform, so in practice a new UISprite is added
            // here.
            UISprite spr = obj.GetComponent<UISprite>();
            if (!spr)
            {
                spr = obj.AddComponent<UISprite>();
            }

            spr.atlas = Global.uiMsgReceive.ButtonEffect;
            // The sprite is widened by 3% and heightened by 56%, truncated to ints; for example, a
            // 110×40 widget gives 113×62.
            spr.SetDimensions((int)(widget.width * 1.03f), (int)(widget.height * 1.56f));
            // One depth above the widget, so the effect draws over the button.
            spr.depth = widget.depth + 1;
            return spr;
        }

        private void NewAFFrameAnimation(GameObject obj, UISprite spr)
        {
            // A one-sprite frame list; the animation starts on the "lvan" prefix, which is the
            // GREEN entry in colorDic.
            var frame = new System.Collections.Generic.List<UISprite>();
            frame.Add(spr);
            var anim = obj.AddComponent<AFFrameAnimation>();
            anim.spriteList = frame;
            anim.prefix = "lvan";
            anim.suffixBegin = 0;
            anim.suffixEnd = 7;
            anim.updateTime = 0.125f;
        }
    }
}
