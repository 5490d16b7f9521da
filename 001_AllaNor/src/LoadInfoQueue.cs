/*
 * Holds the pending LoadInfo requests of one Loader category in a double-ended list, plus flags
 * that the category's coroutine reads each frame. Loader.Load appends or front-inserts requests
 * and parks same-URL duplicates in RestLoadInfo. RoutineUpdate dequeues from the front, publishes
 * the URL in CurrentWWWUrl while downloading, and checks IsPausing and IsCancelled. Clear drops
 * waiting requests but keeps those marked ClearStillCallback, and flags an in-flight download as
 * cancelled.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AllaNor
{
    //Loader's queue
    public class LoadInfoQueue
    {
        /// <summary>
        /// The front is the next request served; a LinkedList lets Insert, Remove and reordering
        /// happen without shifting elements.
        /// </summary>
        LinkedList<LoadInfo> mQueue = new LinkedList<LoadInfo>();
        //相同的请求小队列，避免发起相同的WWW下载
        public Dictionary<string, List<LoadInfo>> RestLoadInfo = new Dictionary<string, List<LoadInfo>>();

        public bool IsLoadDone
        {
            get;
            set;
        }

        public bool IsCancelled
        {
            get;
            set;
        }

        /// <summary>
        /// True from the moment RoutineUpdate sets CurrentWWWUrl until it resets it to null after
        /// the download finishes or is paused.
        /// </summary>
        public bool IsInMiddleWWW
        {
            get
            {
                return (CurrentWWWUrl != null);
            }
        }

        public string CurrentWWWUrl
        {
            get;
            set;
        }

        public bool IsPausing
        {
            get;
            set;
        }

        public LoadInfoQueue()
        {
            IsLoadDone = true;
            IsCancelled = false;
            IsPausing = false;
        }

        public void Enqueue(LoadInfo info)
        {
            mQueue.AddLast(info);
        }

        public void Insert(LoadInfo info)
        {
            mQueue.AddFirst(info);
        }

        /// <summary>
        /// Throws when the list is empty because First is null; RoutineUpdate checks Count() before
        /// calling.
        /// </summary>
        public LoadInfo Dequeue()
        {
            LoadInfo info = mQueue.First.Value;
            mQueue.RemoveFirst();
            return info;
        }

        public LoadInfo Peek()
        {
            return mQueue.First.Value;
        }

        public void Remove(LoadInfo info)
        {
            mQueue.Remove(info);
        }

        public void Clear()
        {
            // A download already running is no longer in the list, so it is flagged instead.
            // RoutineUpdate then drops its result unless that request has ClearStillCallback.
            if (IsInMiddleWWW)
            {
                IsCancelled = true;
            }
            List<LoadInfo> stillExist = new List<LoadInfo>();
            while (mQueue.Count > 0)
            {
                LoadInfo info = mQueue.First.Value;
                if (info.ClearStillCallback)
                {
                    stillExist.Add(info);
                }
                mQueue.RemoveFirst();
            }
            mQueue.Clear();
            // Requests with ClearStillCallback are appended from first to last, so their order
            // is kept.
            for (int i = 0; i < stillExist.Count; ++i)
            {
                mQueue.AddLast(stillExist[i]);
            }
            stillExist.Clear();
            stillExist = null;
        }

        public int Count()
        {
            return mQueue.Count;
        }

        public bool Contains(string url, out LoadInfo info)
        {
            info = null;

            if (url == null)
            {
                return false;
            }

            // A match on the in-flight URL returns true with info left null. Loader.Load then
            // cannot reorder that request and only attaches the duplicate to RestLoadInfo.
            if (url == CurrentWWWUrl)
            {
                return true;
            }

            foreach (LoadInfo item in mQueue)
            {
                if (item.Url == url)
                {
                    info = item;
                    return true;
                }
            }
            return false;
        }

        public bool Contains(string url)
        {
            LoadInfo info;
            return Contains(url, out info);
        }

        /// <summary>
        /// 清除掉请求失败的和请求被舍弃的，这里是很危险的，由于启止游戏的时候会调用，所以如果Loader在处理
        /// 2个相同的请求的时候（第一次请求失败了，这个时候还不知道，就又发起了相同的请求），就会出错，所以
        /// 目前仍然不使用，如果需要，建议做严格的流程控制。
        /// </summary>
        public void ClearNotCallback()
        {

        }
    }

}
