using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Another player coming into view (1072) after entering the game from the README's start.</summary>
public class MapMeetTests
{
    /// <summary>
    /// After entering the game on the stand-in servers, a 1072 map meet for another player, in the bytes the
    /// game server sends (the socket layer queues each unmasked message body), puts that player on the map:
    /// a Player3D under the scene's other players, in the map's middle layer under its id, where the message
    /// places it, with its name, and no exception.
    /// </summary>
    [Fact]
    public void AMapMeetPutsTheOtherPlayerOnTheMapWithItsView()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.mTarget != null && DisplayMap.mLayerMid != null, 2000, 5));

            InterClient client = Global.mInterClient;
            InterMsg.ByteArray meet = new InterMsg.ByteArray(256);
            meet.writeShort(InterMsg.InterProtocol.cNotifyMapMeet);
            meet.writeUnsignedInt(90001);               // id
            meet.writeInt(InterMsg.InterGhost.GHOST_TYPE_PLAYER); // type: a player
            client.writeString(meet, "Rival");
            meet.writeInt(-1); meet.writeInt(0); meet.writeInt(0); meet.writeInt(0);   // cloth, weapon, hair, right
            meet.writeFloat(66f); meet.writeFloat(44f); meet.writeInt(2);              // x, y, direction
            meet.writeInt64(100); meet.writeInt64(100);                                // hp, max hp
            for (int i = 0; i < 6; i++)
                meet.writeInt(0);                       // show flags, effect, equip effect, name height, nation, hurt
            meet.writeShort((int)CommandID.S_C_PLAYER_END);
            client.socket.msgBuffer.Enqueue(meet);

            Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.mLayerMid.find_object(90001) != null, 300, 5));
            Player3D rival = DisplayMap.mLayerMid.find_object(90001).GetComponent<Player3D>();
            Assert.NotNull(rival);
            Assert.Same(Global.mGameMsgReceive.otherPlayerParent.transform, rival.transform.parent);
            Assert.Equal("Rival", rival.mName);
            Assert.Equal(InterMsg.InterGhost.GHOST_TYPE_PLAYER, rival.mObjectType);
            Assert.Equal(66f, rival.transform.position.x, 2);
            Assert.Equal(44f, rival.transform.position.z, 2);
            Assert.NotNull(rival.mPlayer3DRenderComponent);
            PlayerLoopStandIn.RunFrames(30);
            Assert.Empty(PlayerLoopStandIn.ScriptExceptions);
        }
        finally
        {
            servers.Dispose();
        }
    }
}
