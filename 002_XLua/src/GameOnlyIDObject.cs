using System.Collections.Generic;

/// <summary>
/// Hands out integer ids and reuses recycled ones first, in the order they were recycled.
/// </summary>
[XLua.Hotfix]
public class GameOnlyIDObject
{
    /// <summary>
    /// 对象池
    /// </summary>
    Queue<int> m_objectStack = new Queue<int>();
    /// <summary>
    /// 最大索引记录
    /// </summary>
    int maxIndex;

    /// <summary>
    /// 获取新ID
    /// </summary>
    public int NewIndex()
    {
        // Recycled ids are preferred, so fresh ids grow only when the queue is empty.
        if (m_objectStack.Count > 0)
        {
            return Pop();
        }
        else
        {
            return Create();
        }
    }
    /// <summary>
    /// 完全新的ID
    /// </summary>
    int Create()
    {
        maxIndex++;
        // maxIndex++ on int.MaxValue would overflow, so the counter resets to 0 upon reaching
        // MaxValue, which is returned as 0. The next fresh id after MaxValue-1 is therefore 0, and
        // ids can then repeat ones still in use.
        if (maxIndex >= int.MaxValue)
        {
            maxIndex = 0;
        }
        return maxIndex;
    }

    /// <summary>
    /// 从栈 中获取到
    /// </summary>
    int Pop()
    {
        return m_objectStack.Dequeue();
    }

    /// <summary>
    /// 回收到栈 当中
    /// </summary>
    public void Recycle(int id)
    {
        // Duplicates are not checked; recycling the same id twice lets two callers receive it.
        m_objectStack.Enqueue(id);
    }

}
