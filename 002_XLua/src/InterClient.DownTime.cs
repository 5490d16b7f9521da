/*
 * Runs a one-second countdown on a UILabel as a hand-written coroutine enumerator. DownTime
 * returns a zt whose MoveNext lowers the count, writes it with an "s" suffix, and yields a
 * real-time one-second wait. When the count reaches zero, the label is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public partial class InterClient : MonoBehaviour
{
    /// <summary>
    /// Counts mCDTime down on Text once a second; SetDownTime starts it.
    /// </summary>
    private IEnumerator DownTime(int mCDTime, UILabel Text)
    {
        // Initial state 0 makes the first MoveNext run the countdown step.
        zt routine = new zt(0);
        routine.mCDTime = mCDTime;
        routine.Text = Text;
        return routine;
    }

    private sealed partial class zt : IEnumerator<object>, IEnumerator, IDisposable
    {
        /// <summary>
        /// State of the enumerator: 0 means not yet started, 1 means waiting after a tick, and -1
        /// means running or finished.
        /// </summary>
        private int ejl;
        /// <summary>
        /// The value the enumerator yields, a WaitForSecondsRealtime after each tick.
        /// </summary>
        private object ejm;
        public int mCDTime;
        public UILabel Text;

        [DebuggerHidden]
        public zt(int ejl)
        {
            this.ejl = ejl;
        }

        [DebuggerHidden]
        void IDisposable.Dispose()
        {
        }

        bool IEnumerator.MoveNext()
        {
            switch (ejl)
            {
                case 0:
                    ejl = -1;
                    break;
                case 1:
                    ejl = -1;
                    // For example, with mCDTime 3 the label shows "2s", "1s" and "0s" a second
                    // apart; the next call clears it and ends.
                    if (mCDTime == 0)
                    {
                        Text.text = "";
                        return false;
                    }
                    break;
                default:
                    return false;
            }

            // A starting count of zero or less ends at once and leaves the label unchanged.
            if (mCDTime > 0)
            {
                mCDTime--;
                Text.text = mCDTime.ToString() + "s";
                ejm = new WaitForSecondsRealtime(1.0f);
                ejl = 1;
                return true;
            }

            return false;
        }

        object IEnumerator<object>.Current
        {
            [DebuggerHidden]
            get
            {
                return ejm;
            }
        }

        [DebuggerHidden]
        void IEnumerator.Reset()
        {
            // The enumerator cannot be restarted, so a new countdown needs a new DownTime call.
            throw new NotSupportedException();
        }

        object IEnumerator.Current
        {
            [DebuggerHidden]
            get
            {
                return ejm;
            }
        }
    }

    public delegate void DispatchMsgCb(object id, object param, bool executeRightNow = false);
}
