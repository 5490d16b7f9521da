/*
 * Hands out 8192-byte buffers from a static dictionary keyed by id, filled with eight free entries
 * on the first getBuf. getBuf returns the first free entry by index, or creates and registers an
 * extra buffer when none is free. releaseBuf marks pooled entries free again and removes extra
 * ones from the dictionary.
 */
using System.Collections.Generic;
using XLua;


public class bufPoolStruct
{
    public byte[] data;
    public bool useSta = false;

    public int bufid = -1;
    
    
}



public class BuffPool
{
    const int ONE_BUF_LENGTH = 8192;   //一个buf的长度
    const int BUF_COUNT = 8;    //池的长度
    static Dictionary<int, bufPoolStruct> bytesArr;
    static int bufCount;

	public static bufPoolStruct getBuf()
	{
        if (BuffPool.bytesArr == null)
        {
            BuffPool.bytesArr = new Dictionary<int, bufPoolStruct>();
            for (int i = 0; i < BUF_COUNT; i++)
            {
                bufPoolStruct bps = new bufPoolStruct();
                bps.data = new byte[BuffPool.ONE_BUF_LENGTH];
                bps.useSta = false;
                bps.bufid = i;
                bytesArr.Add(i, bps);

                bufCount++;
            }
        }
        // The catch skips any index that has no dictionary entry, such as one removed by
        // releaseBuf.
        for (int i = 0; i < bufCount; i++)
        {
            try
            {
                var temp = bytesArr[i];
                if (temp.useSta == false)
                {
                    temp.useSta = true;
                    return temp;
                }
            }
            catch
            {
                
            }
        }

        bufPoolStruct bps1 = new bufPoolStruct();
        bps1.data = new byte[BuffPool.ONE_BUF_LENGTH];
        bps1.useSta = true;
        // bufCount is increased before it is used, so with eight pooled buffers the first extra
        // one gets id and key 9.
        bufCount++;
        bps1.bufid = bufCount;
        bytesArr.Add(bufCount, bps1);
        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("bufmaxCount::" + bufCount, null, false);

            LoggerHelper.Debug("bufCount::" + bytesArr.Count, null, false);
        }

        return bps1;
	}

	public static void releaseBuf(bufPoolStruct bpStruct)
    {

        if (bpStruct == null)
            return;
        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("bufCount::"+ bpStruct.bufid, null, false);
        }

        // Ids above BUF_COUNT belong to extra buffers and are dropped rather than reused.
        if (bpStruct.bufid > BUF_COUNT)
        {
            try
            {
                bytesArr.Remove(bpStruct.bufid);

            }catch
            {
                
            }
            
        }
        else
        {
            bpStruct.useSta = false;
        }
            

    }
}
