/*
 * Slides two objects, shop and battery, 350 units to the right and back by adding tween
 * components, and static SendMsg routes integer codes to the single enabled instance. The
 * start_moveout and start_movein flags stop slides from overlapping. A slide-out requested during
 * a slide-in is retried later. Coroutines clear each flag 0.6 s after its slide starts, which is
 * 0.1 s after the 0.5 s tweens end.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using XLua;

public class LittleMapAnimation : MonoBehaviour
{
    public delegate void MoveCompleted();

    /// <summary>
    /// Codes for SendMsg. Its switch uses the literal values 0, 1 and 2, which match these
    /// constants.
    /// </summary>
    public const int RightOutScreen = 0;

    public const int RightTopIdle = 1;

    public const int Reset = 2;

    private bool start_moveout;

    private bool start_movein;

    /// <summary>
    /// The hard-coded off-screen x values equal the start x plus 350: 6.68 + 350 = 356.68 and
    /// -175.74 + 350 = 174.26.
    /// </summary>
    private const float offset = 350f;

    private const float shop_startx = 6.68f;

    private const float battery_startx = -175.74f;

    public GameObject shop;

    public GameObject battery;

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so SendMsg does nothing while no instance is
    /// enabled.
    /// </summary>
    private static LittleMapAnimation instance;

    private void OnEnable()
    {
        instance = this;
    }

    private void OnDisable()
    {
        instance = null;
    }

    public void ResetPosition()
    {
        if (null == shop || null == battery)
        {
            return;
        }
        TweenPosition component = shop.GetComponent<TweenPosition>();
        TweenPosition component2 = battery.GetComponent<TweenPosition>();
        // The tweens are removed so that nothing keeps driving the positions after they are
        // snapped below.
        UnityEngine.Object.Destroy(component);
        UnityEngine.Object.Destroy(component2);
        // The coroutines are started with IEnumerator arguments rather than by name, so all of
        // this component's coroutines are stopped and the start_movein and start_moveout flags
        // are cleared here.
        StopAllCoroutines();
        start_movein = false;
        start_moveout = false;
        StopCoroutine("AfterIn");
        StopCoroutine("AfterOut");
        StopCoroutine("MoveOutScreen");
        StopCoroutine("MoveIntoScreen");
        StopCoroutine("MoveOutScreenDelay");
        // Snaps both objects back to their on-screen x, keeping their current y and z.
        shop.transform.localPosition = new Vector3(6.68f, shop.transform.localPosition.y, shop.transform.localPosition.z);
        battery.transform.localPosition = new Vector3(-175.74f, battery.transform.localPosition.y, battery.transform.localPosition.z);
    }

    private void MoveOutScreen(MoveCompleted completed)
    {
        TweenPosition component;
        TweenPosition component2;
        if (start_moveout)
        {
            return;
        }
        if (null == shop || null == battery)
        {
            return;
        }
        // A slide-in is still running, so the request is retried after 0.7 s. That is after
        // AfterIn clears start_movein at 0.6 s, and the retry passes through the same checks.
        if (start_movein)
        {
            base.StartCoroutine(MoveOutScreenDelay(0.7f, completed));
            return;
        }
        start_moveout = true;
        component = shop.GetComponent<TweenPosition>();
        // Any previous tween is removed first, so only the new from and to values apply.
        if (null != component)
        {
            UnityEngine.Object.Destroy(component);
        }
        component = shop.AddComponent<TweenPosition>();
        // The tween starts from the fixed on-screen x rather than the current x, so a slide always
        // begins from the resting position.
        component.from = new Vector3(6.68f, shop.transform.localPosition.y, shop.transform.localPosition.z);
        component.to = new Vector3(356.68f, shop.transform.localPosition.y, shop.transform.localPosition.z);
        component.duration = 0.5f;
        component2 = battery.GetComponent<TweenPosition>();
        if (null != component2)
        {
            UnityEngine.Object.Destroy(component2);
        }
        component2 = battery.AddComponent<TweenPosition>();
        component2.from = new Vector3(-175.74f, battery.transform.localPosition.y, battery.transform.localPosition.z);
        component2.to = new Vector3(174.26f, battery.transform.localPosition.y, battery.transform.localPosition.z);
        component2.duration = 0.5f;
        base.StartCoroutine(AfterOut(completed));
    }

    private IEnumerator MoveOutScreenDelay(float delaySec, MoveCompleted completed)
    {
        yield return new WaitForSeconds(delaySec);
        MoveOutScreen(completed);
    }

    private IEnumerator AfterOut(MoveCompleted completed)
    {
        // Waits past the 0.5 s tween. The flag is cleared and the callback runs only once the
        // slide has finished.
        yield return new WaitForSeconds(0.6f);
        start_moveout = false;
        if (completed != null)
        {
            completed();
        }
    }

    private IEnumerator AfterIn()
    {
        yield return new WaitForSeconds(0.6f);
        start_movein = false;
    }

    private void MoveIntoScreen()
    {
        TweenPosition component;
        TweenPosition component2;
        if (start_movein)
        {
            return;
        }
        if (null == shop || null == battery)
        {
            return;
        }
        start_movein = true;
        component = shop.GetComponent<TweenPosition>();
        if (null != component)
        {
            UnityEngine.Object.Destroy(component);
        }
        component = shop.AddComponent<TweenPosition>();
        // Mirror of MoveOutScreen: each object goes from its off-screen x back to its start x.
        component.from = new Vector3(356.68f, shop.transform.localPosition.y, shop.transform.localPosition.z);
        component.to = new Vector3(6.68f, shop.transform.localPosition.y, shop.transform.localPosition.z);
        component.duration = 0.5f;
        component2 = battery.GetComponent<TweenPosition>();
        if (null != component2)
        {
            UnityEngine.Object.Destroy(component2);
        }
        component2 = battery.AddComponent<TweenPosition>();
        component2.from = new Vector3(174.26f, battery.transform.localPosition.y, battery.transform.localPosition.z);
        component2.to = new Vector3(-175.74f, battery.transform.localPosition.y, battery.transform.localPosition.z);
        component2.duration = 0.5f;
        base.StartCoroutine(AfterIn());
    }

    public static void SendMsg(int msgtype, MoveCompleted completed = null)
    {
        // Codes other than 0, 1 and 2 are ignored. The completed callback is used only for code 0.
        if (!(instance == null))
        {
            switch (msgtype)
            {
                case 0:
                    instance.MoveOutScreen(completed);
                    break;
                case 1:
                    instance.MoveIntoScreen();
                    break;
                case 2:
                    instance.ResetPosition();
                    break;
            }
        }
    }
}
