using System;
using System.IO;
using DataLibrary;
using UnityEngine;
using Xunit;

public class NationMessageTests
{
    [Fact]
    public void BlockbusterAwardResultIsReadFromItsStreamAndHandedOn()
    {
        PlayerLoopStandIn.Reset();
        Country.s_c_get_heavyweight_result got = null;
        Action<object> listener = p => got = (Country.s_c_get_heavyweight_result)p;
        AllaNor.MsgDispatch.AddListener(NationSystemPanelViewData.Nation_BlockbusterGetSucc, listener);
        try
        {
            // As InterClient hands on MSG_S_C_GET_BLOCKBUSTER_AWARD: field 1 (nCanGetTimes) = 3.
            ModelManager.Instance.Get<NationSystemPanelViewData>().Result_GetBlockbusterAward(new MemoryStream(new byte[] { 0x08, 0x03 }));
        }
        finally
        {
            // Removing the listener in finally keeps a failing call from leaving it registered for
            // later tests.
            AllaNor.MsgDispatch.RemoveListener(NationSystemPanelViewData.Nation_BlockbusterGetSucc, listener);
        }
        // No frames were run, so the listener must have been called during
        // Result_GetBlockbusterAward itself.
        Assert.NotNull(got);
        Assert.Equal(3, got.nCanGetTimes);
    }
}
