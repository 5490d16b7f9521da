using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The main panel's basic attack button after entering the game with the stand-in servers.</summary>
public class AttackTests
{
    /// <summary>
    /// Entered, the hero wears the job's base cloth (its body model with its animator); a click on the basic
    /// attack button, with no monster on the map, attacks the empty ground: the hero's first attack is set.
    /// </summary>
    [Fact]
    public void TheBasicAttackButtonSetsTheHerosFirstAttack()
    {
        PlayerLoopStandIn.Reset();
        GameServerTests.StandInServers servers = new GameServerTests.StandInServers(Path.Combine(StartTests.ProgramData(), "StreamingAssets"));
        try
        {
            LoginFlow.EnterGame(servers.HttpPort);
            Assert.True(PlayerLoopStandIn.RunUntil(() => DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator != null, 3000, 2));
            Player3DAnimator hero = DisplayMap.mTarget.mPlayer3DRenderComponent.playerAnimator;
            Assert.Equal(0, hero.nextHASH);

            LoginFlow.Click("UI/Camera/outputPanel/MainPanel/bottomRightPanel/downControllerPrefab(Clone)/Panel/RightDownPanel/rotaryController(Clone)/ButtonTrans8");

            Assert.Equal(Player3DAnimator.ATTACK_HASH1, hero.nextHASH);
            Assert.True(hero.animator.GetBool(Player3DAnimator.ATTACK_HASH1));
        }
        finally
        {
            servers.Dispose();
        }
    }
}
