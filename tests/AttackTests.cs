using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main panel's basic attack button after entering the game with the stand-in servers.</summary>
public class AttackTests
{
    /// <summary>
    /// Entered (as whichever job the role panel picked), the hero wears the job's base cloth with its job's
    /// animator; a click on the basic attack button, with no monster on the map, attacks the empty ground: the
    /// hero's animator enters its first attack, whose state behaviour sends the skill request (109).
    /// </summary>
    [Fact]
    public void TheBasicAttackButtonSendsTheHerosFirstAttack()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        TextWriter captured = TextWriter.Synchronized(log);
        Console.SetOut(captured);
        // What the servers (on their own threads) and the program have written so far.
        Func<string> written = () => { lock (captured) return log.ToString(); };
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.mTarget != null && DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator != null, 3000, 2));

            LoginFlow.Click("UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)/Panel/RightDownPanel/rotaryController(Clone)/ButtonTrans8");

            Assert.True(PlayerLoopStandIn.RunUntil(() => written().Contains("game: request 109 "), 500, 5));
        }
        finally
        {
            Console.SetOut(console);
            servers.Dispose();
        }
    }
}
