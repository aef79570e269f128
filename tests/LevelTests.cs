/*
 * Checks the level spawners and the bosses that end them. Brain opens the level's scene, resets
 * boss health, adds a player and a gameBrain object carrying the spawner. Each test then runs
 * simulated minutes and counts clones by name, reads level2Transfer.levelToload and checks which
 * scene loads. Ghost and Kill give every boss test the same ending: the boss bar shows on the
 * first frame, two hits take an exact amount off the boss health, and a final hit loads scene 2.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    // A spawner on "gameBrain" in scene index, its prefabs inert unless set gives it real ones.
    private static T Brain<T>(int index, System.Action<T> set = null) where T : MonoBehaviour, new()
    {
        Scene.Open(index);
        // Boss health is static, so it is reset to 1 here in case an earlier test left it at 0.
        ghosthealthBar.healthPoints = 1f;
        Scene.Player();
        return Scene.Inert(Scene.Make("gameBrain").Add<T>(set));
    }

    // A real green ship prefab, and play that shoots down one green ship a round.
    private static GameObject Green()
    {
        GameObject green = Scene.Prefab("green", 1f);
        Scene.Inert(green.Add<enemy4Controller>());
        return green;
    }

    private static void ShootGreens(int rounds, float seconds)
    {
        // rounds-- > 0 is tested first, so no lookup runs once the rounds are used up. The loop
        // also ends early when no green clone is left. Each round shoots one ship with two hits,
        // then runs the given seconds.
        for (GameObject ship; rounds-- > 0 && (ship = GameObject.Find("green(Clone)")) != null; Scene.Run(seconds))
        {
            Scene.Shoot(ship, 2);
        }
    }

    [Fact]
    public void J22_Level1SpawnerKeepsTwoGreensThenRocksAndTheGhost()
    {
        Brain<SimpleGameBrain>(1, b => b.enemy4 = Green());
        destroyedCounterAndExperience.allShips = 0;
        Scene.Run(10f);
        Assert.Equal(2, Scene.Count("green(Clone)"));
        // At 10 s levelToload still reads 1.
        Assert.Equal(1, level2Transfer.levelToload);
        ShootGreens(40, 3.1f);
        Scene.Run(5f);
        // Kills plus greens still alive come to 26, so the spawner stops at 26 greens however fast
        // they die.
        Assert.Equal(26, destroyedCounterAndExperience.allShips + Scene.Count("green(Clone)"));
        Assert.Equal(30, Scene.Count("Rocks(Clone)"));
        Assert.Equal(1, Scene.Count("Level1Ghost(Clone)"));
        ghosthealthBar.healthPoints = 0f;
        // Boss health 0 makes scene 2 load within one frame.
        Scene.Frame();
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void J23_Level5SpawnsEveryThreeSecondsAndEndsPastThirty()
    {
        level2Transfer.levelToload = 6;
        Brain<SimpleGameBrain>(6, b => b.isLevel5 = true);
        Scene.Run(60f);
        // Twenty ships in 60 s is one every 3 s.
        Assert.Equal(20, Scene.Count("enemy4(Clone)"));
        Assert.Equal(6, level2Transfer.levelToload);
        Scene.Run(33f);
        // After 93 s in total the level has ended: scene 2 is loaded and levelToload has moved
        // from 6 to 7.
        Assert.Equal((2, 7), (Application.loadedLevel, level2Transfer.levelToload));
    }

    [Fact]
    public void J24_Level2SpawnerGreensSpeedyShipsAndTheGhost()
    {
        Brain<gameBrain2Script>(3, b => { b.greenship = Green(); b.islevel2 = true; });
        Scene.Run(5f);
        // Two greens at 5 s, with levelToload set to 4.
        Assert.Equal((2, 4), (Scene.Count("green(Clone)"), level2Transfer.levelToload));
        ShootGreens(75, 3.5f);
        Assert.Equal(70, destroyedCounterAndExperience.greenEnemy);
        // At least 15 speedy ships have appeared by then, and every one is still in the scene,
        // matching speedyDown.
        Assert.True(gameBrain2Script.speedyDown >= 15 && Scene.Count("speedyShip(Clone)") == gameBrain2Script.speedyDown);
        Assert.Equal(1, Scene.Count("ghostLevel(Clone)"));
        // Quick kills leave fewer than 15 speedy ships by the 70th green; they go on until the ghost.
        Brain<gameBrain2Script>(3, b => b.greenship = Green());
        Scene.Run(2f);
        ShootGreens(75, 1f);
        Assert.Equal(1, Scene.Count("ghostLevel(Clone)"));
    }

    [Fact]
    public void J25_Level3SpawnerGreensSpeedyAndLaserShipsThenOneGhost()
    {
        Brain<gameBrainlevel3>(4, b => b.islevel3 = true);
        Scene.Run(9f);
        // At 9 s there are 5 greens, 1 speedy ship and levelToload 5.
        Assert.Equal((5, 1, 5), (Scene.Count("greenShip(Clone)"), Scene.Count("speedShip(Clone)"), level2Transfer.levelToload));
        Scene.Run(150f);
        Assert.Equal(20, Scene.Count("speedShip(Clone)"));
        // Only a range is expected for laser ships: 5 to 10.
        Assert.InRange(Scene.Count("laserShip(Clone)"), 5, 10);
        Assert.Equal(1, Scene.Count("ghostShip(Clone)"));
    }

    // Laser ships every 4 s, speedy ships and then rocks as they grow in number; past 30 laser
    // kills the ghost, and a second at boss health 0.2 unless Islevel7.
    private static void Level6(bool islevel7)
    {
        Brain<GameBrainLevel6>(7, b => b.Islevel7 = islevel7);
        destroyedCounterAndExperience.terrtleEnemy = 0;
        Scene.Run(16.1f);
        // Four laser ships by 16.1 s fits one every 4 s (4, 8, 12, 16).
        Assert.Equal((4, 1), (Scene.Count("laserShip(Clone)"), Scene.Count("speedShip(Clone)")));
        Assert.Equal(8, level2Transfer.levelToload);
        Scene.Run(48.9f);
        Assert.Equal((2, 17), (Scene.Count("Rocks(Clone)"), Scene.Count("laserShip(Clone)")));
        // 31 is the first value past 30, and one frame must bring the ghost.
        destroyedCounterAndExperience.terrtleEnemy = 31;
        Scene.Frame();
        Assert.Equal(1, Scene.Count("ghostLevel6(Clone)"));
        // 0.19 is just under 0.2, so the second ghost appears only when Islevel7 is false.
        ghosthealthBar.healthPoints = 0.19f;
        Scene.Frame();
        Assert.Equal(islevel7 ? 1 : 2, Scene.Count("ghostLevel6(Clone)"));
    }

    [Fact]
    public void J26_Level6Spawner()
    {
        Level6(false);
        Level6(true);
    }

    private static void Level8(bool islevel9)
    {
        Brain<gameBrain8>(9, b => b.islevel9 = islevel9);
        Scene.Run(170f);
        Assert.Equal(10, level2Transfer.levelToload);
        // After 170 s: levelToload 10, 26 red ships, 6 laser ships and 51 rocks.
        Assert.Equal((26, 6, 51), (Scene.Count("redShip(Clone)"), Scene.Count("laserShip(Clone)"), Scene.Count("Rocks(Clone)")));
        // 80 bat ships, that is 3 for each red ship plus 2.
        Assert.Equal(26 * 3 + 2, Scene.Count("BatShip(Clone)"));
        // The product of the two counts is 1 only when each is 1. Without islevel9 both older
        // ghosts appear and ghostLevel9 does not; with it, the reverse.
        Assert.Equal(islevel9 ? (0, 1) : (1, 0), (Scene.Count("ghostlevel6(Clone)") * Scene.Count("ghostlevel3(Clone)"), Scene.Count("ghostLevel9(Clone)")));
    }

    [Fact]
    public void J27_Level8SpawnerWavesRocksThenGhosts()
    {
        Level8(false);
        Level8(true);
    }

    [Fact]
    public void J28_Level10SpawnerFourPhasesThenTheBoss()
    {
        Brain<gamebrain10>(11);
        Scene.Run(130f);
        // After 130 s boss health reads 0.64, to three places.
        Assert.Equal(0.64f, ghosthealthBar.healthPoints, 3);
        string[] ships = { "greenShip", "redShip", "tertleShip", "speedShip", "heavyTertleShip", "ghostLevel10" };
        // The counts pair by index with the names in ships.
        Assert.Equal(new[] { 20, 22, 12, 40, 34, 1 }, ships.Select(ship => Scene.Count(ship + "(Clone)")));
    }

    [Fact]
    public void J29_RockAndRedShipGenerators()
    {
        Scene.Open(10);
        GameObject brain = Scene.Make("gameBrain");
        Scene.Inert(brain.Add<Rocksgenerat>());
        Scene.Inert(brain.Add<RedEnemy6Generator>());
        // A third Rocksgenerat sits on a plain object named Empty rather than on gameBrain.
        Scene.Make("Empty").Add<Rocksgenerat>();
        Scene.Run(6.1f);
        // At 6.1 s: 3 rocks and 1 red ship; a second red ship by 13.1 s.
        Assert.Equal((3, 1), (Scene.Count("rock(Clone)"), Scene.Count("redEnemy6(Clone)")));
        Scene.Run(7f);
        Assert.Equal(2, Scene.Count("redEnemy6(Clone)"));
    }

    [Fact]
    public void J30_BossBarFollowsHealthAndSlidesToTheTop()
    {
        Scene.Level<launch>(0f);
        GameObject bar = GameObject.FindGameObjectWithTag("uuuppp");
        bar.transform.position = new Vector3(400f, 650f, 0f);
        bar.GetComponent<ShowGhostHealthBar>().enabled = true;
        ghosthealthBar.healthPoints = 0.4f;
        Scene.Run(1f);
        Assert.Equal(0.4f, bar.GetComponent<UnityEngine.UI.Image>().fillAmount);
        // The bar moves 20 up the screen per second: from y 650 to 630 after 1 s.
        Assert.Equal(630f, bar.transform.position.y, 1);
        Scene.Run(3f);
        // It stops at 590, 60 below where it started, and stays there to 4 s.
        Assert.True(bar.transform.position == new Vector3(400f, 590f, 0f));
    }

    // Starts a ghost with script T at (x, y) and checks that it shows the boss bar.
    private static GameObject Ghost<T>(float x, float y, System.Action<T> set = null) where T : MonoBehaviour, new()
    {
        GameObject ghost = Scene.Spawn(Scene.Level<T>(0f, set), x, y);
        Scene.Frame();
        // The boss bar found by its tag must be enabled after one frame with the ghost in the
        // scene.
        Assert.True(GameObject.FindGameObjectWithTag("uuuppp").GetComponent<ShowGhostHealthBar>().enabled);
        return ghost;
    }

    // Two hits that take damage each off the boss, then the killing hit; returns the scene loaded.
    private static int Kill(GameObject ghost, float damage)
    {
        float health = ghosthealthBar.healthPoints;
        Scene.Shoot(ghost, 2);
        // Two hits must lower health by exactly twice damage, checked to four places.
        Assert.Equal(health - 2 * damage, ghosthealthBar.healthPoints, 4);
        // Setting health to half of damage means the third hit takes it below zero: damage/2 -
        // damage = -damage/2.
        ghosthealthBar.healthPoints = damage / 2;
        Scene.Shoot(ghost, 1);
        // The caller compares the result with 2.
        return Application.loadedLevel;
    }

    [Fact]
    public void J31_Level1Ghost()
    {
        GameObject ghost = Ghost<level1sScript>(0f, 11f);
        // Starting this ghost sets levelToload to 3.
        Assert.Equal(3, level2Transfer.levelToload);
        Scene.Run(3f);
        Assert.Equal(2, Scene.Count("yellowBullet(Clone)"));
        Scene.Run(3f);
        // At 6 s x reads 8 - 2 × 1.52 = 4.96, on y 7.
        Assert.Equal(8f - 2f * 1.52f, ghost.transform.position.x, 1);
        Assert.Equal(7f, ghost.transform.position.y);
        Assert.Equal(2, Kill(ghost, 0.01f));
    }

    [Fact]
    public void J32_Level2GhostFollowsThenDivesAtThePlayer()
    {
        // PlayerBulletDmg 0.1 matches the damage passed to Kill below.
        GameObject ghost = Ghost<Level2script>(3f, 8f, g => g.PlayerBulletDmg = 0.1f);
        GameObject.Find("Player").transform.position = new Vector3(4.5f, 0f, 0f);
        Scene.Run(2.1f);
        // By 2.1 s the ghost sits on y 7 directly above the player at x 4.5.
        Assert.True(ghost.transform.position == new Vector3(4.5f, 7f, 0f));
        Assert.Equal(2, Scene.Count("yellowBullet(Clone)"));
        Scene.Run(9f);
        Assert.True(ghost.transform.position.y < 6f);
        Scene.Run(1f);
        // The dive ends with player health at 0.94 and nine shots fired.
        Assert.Equal(0.94f, healthBarController.editting, 3);
        Assert.Equal(9, Scene.Count("yellowBullet(Clone)"));
        Assert.Equal(2, Kill(ghost, 0.1f));
    }

    [Fact]
    public void J33_Level3GhostLoopsFourPointsFiringFourShots()
    {
        level2Transfer.levelToload = 9;
        Ghost<ghostLevel3>(8f, 8f, g => g.islevel8 = true);
        // With islevel8 the ghost leaves levelToload at 9; without it, it sets 5.
        Assert.Equal(9, level2Transfer.levelToload);
        GameObject ghost = Ghost<ghostLevel3>(8f, 8f);
        Assert.Equal(5, level2Transfer.levelToload);
        Scene.Run(2f);
        // This clone name is spelled YelloBulllet; four shots come in each 2 s burst.
        Assert.Equal(4, Scene.Count("YellowBulllet(Clone)"));
        Assert.Equal(5f, ghost.transform.position.x, 1);
        Scene.Run(10.5f);
        Assert.Equal(-7.2f, ghost.transform.position.x, 1);
        Assert.Equal(6f, ghost.transform.position.y);
        Assert.Equal(44, Scene.Count("YellowBulllet(Clone)"));
        Assert.Equal(2, Kill(ghost, 0.008f));
    }

    [Fact]
    public void J34_Level7GhostPatrolsFiresBombsAndStopsLaserShips()
    {
        GameBrainLevel6.supportGhost = true;
        GameObject ghost = Ghost<ghostLevel7Behave>(0f, 6.5f);
        Assert.Equal(9, level2Transfer.levelToload);
        // Starting the ghost clears GameBrainLevel6.supportGhost.
        Assert.False(GameBrainLevel6.supportGhost);
        Scene.Run(3f);
        Assert.Equal(3.9f, ghost.transform.position.x, 1);
        Scene.Run(7.1f);
        // By 10.1 s: five shots and one bomb.
        Assert.Equal((5, 1), (Scene.Count("yelloBullet(Clone)"), Scene.Count("Boomb(Clone)")));
        Assert.Equal(2, Kill(ghost, 0.005f));
    }

    [Fact]
    public void J35_Level9GhostBatsShotsAndBombsWhenLow()
    {
        RedEnemy6Generator red = null;
        GameObject ghost = Ghost<ghostlevel9Behave>(0f, 6f, g => red = Scene.Make("gameBrain").Add<RedEnemy6Generator>());
        // The generator made in the set callback is disabled once the ghost starts, and
        // levelToload reads 11.
        Assert.True(!red.enabled && level2Transfer.levelToload == 11);
        Scene.Run(6.1f);
        Assert.Equal((1, 5, 0), (Scene.Count("bat(Clone)"), Scene.Count("yellowBullet(Clone)"), Scene.Count("boomb(Clone)")));
        ghosthealthBar.healthPoints = 0.3f;
        Scene.Run(2f);
        // Once boss health is 0.3 a bomb appears within 2 s, and the ghost has moved past x -7.
        Assert.Equal(1, Scene.Count("boomb(Clone)"));
        Assert.True(ghost.transform.position.x < -7f);
        Assert.Equal(2, Kill(ghost, 0.005f));
    }

    [Fact]
    public void J36_Level10GhostEscapesOrFightsToTheEnd()
    {
        RedEnemy6Generator red = null;
        Ghost<level10Script>(0f, 8f, g => red = Scene.Make("gameBrain").Add<RedEnemy6Generator>());
        // The first ghost disables the generator, keeps boss health at 1 and sets levelToload to
        // 6.
        Assert.Equal((false, 1f, 6), (red.enabled, ghosthealthBar.healthPoints, level2Transfer.levelToload));
        ghosthealthBar.healthPoints = 0.7f;
        Scene.Frame();
        // Dropping boss health to 0.7 loads scene 2 on the next frame.
        Assert.Equal(2, Application.loadedLevel);

        GameObject ghost = Ghost<level10Script>(0f, 0f, g => Scene.Make("gameBrain"));
        // The second ghost, placed at (0, 0) with a gameBrain that has no generator, starts at
        // boss health 0.65, sets levelToload 12 and leaves player health at 0.9.
        Assert.Equal((0.65f, 12, 0.9f), (ghosthealthBar.healthPoints, level2Transfer.levelToload, healthBarController.editting));
        Scene.Run(1f);
        Assert.Equal(2, Scene.Count("YelloBullet(Clone)"));
        Assert.Equal(2, Kill(ghost, 0.005f));
    }
}
