/*
 * Checks enemy behaviour one script at a time. Each test builds a level with the Scene helpers,
 * places clones of a prefab and advances simulated time with Scene.Run. It then compares
 * positions, counts of named clones, and the static counters that kills and damage change. Two
 * generic helpers hold the checks shared by ships and by falling objects that act alike, taking
 * speed, hit count, experience and lifetime as arguments. Because the counters are static, a test
 * sets them to known values before the step it measures.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
    // Green and red ships: close on the player above y 7, follow its x along y 7, fire each second,
    // and die to a number of hits, freeing a spawner place.
    private static void FollowingShip<T>(float followSpeed, int hits, int experience) where T : MonoBehaviour, new()
    {
        GameObject prefab = Scene.Level<T>(4f);
        GameObject ship = Scene.Spawn(prefab, 0f, 7.5f);
        Scene.Run(0.1f);
        // After 0.1 s the ship spawned at (0, 7.5) must have moved both down and to the right.
        Assert.True(ship.transform.position.y < 7.5f && ship.transform.position.x > 0f);
        Scene.Run(0.9f);
        // By 1 s in total it has settled exactly on y 7.
        Assert.Equal(7f, ship.transform.position.y);
        float x = ship.transform.position.x;
        Scene.Run(0.5f);
        // Trace: the green ship at 1.5 moves 0.75 in 0.5 s and the red ship at 1 moves 0.5,
        // compared to one decimal place.
        Assert.Equal(x + followSpeed * 0.5f, ship.transform.position.x, 1);
        Assert.Equal(1, Scene.Count("yellowBullet(Clone)"));

        // The chained assignment sets both spawner counts to 2, so the single decrease from the
        // kill reads as (1, 1) below.
        SimpleGameBrain.allowedShips = gameBrain2Script.destroyedGreanShips = 2;
        // hits - 1 shots must leave the ship alive and one more must destroy it: 2 hits for green,
        // 4 for red.
        Scene.Shoot(ship, hits - 1);
        Assert.False(ship == null);
        Scene.Shoot(ship, 1);
        Assert.True(ship == null);
        Assert.Equal((1, 1), (SimpleGameBrain.allowedShips, gameBrain2Script.destroyedGreanShips));
        // A kill counts as one ship and gives 1 experience for green or 3 for red.
        Assert.Equal((1, experience), (destroyedCounterAndExperience.allShips, destroyedCounterAndExperience.experiencepoints));
    }

    [Fact]
    public void J12_GreenShip()
    {
        FollowingShip<enemy4Controller>(1.5f, 2, 1);
    }

    [Fact]
    public void J13_RedShip()
    {
        FollowingShip<eenemy6PreBehave>(1f, 4, 3);
    }

    [Fact]
    public void J14_ChasingShipFiresAboveSevenDropsBelowAndRamsThePlayer()
    {
        GameObject prefab = Scene.Level<enemy3Controller>(0f);
        // All three come from one prefab. The ship at y 20 starts high, the one at y 9 is the
        // diver, and the one at y 3 is there to be shot down.
        GameObject high = Scene.Spawn(prefab, -8f, 20f);
        GameObject diver = Scene.Spawn(prefab, 0f, 9f);
        GameObject target = Scene.Spawn(prefab, 8f, 3f);
        Scene.Shoot(target, 3);
        Assert.True(target == null);
        Assert.Equal((1, 1), (destroyedCounterAndExperience.allShips, destroyedCounterAndExperience.experiencepoints));
        Scene.Run(1.2f);
        // At 1.2 s the diver is below 7 with x unchanged, so it fell straight down.
        Assert.True(diver.transform.position.y < 7f && diver.transform.position.x == 0f);
        Scene.Run(1.5f);
        Assert.True(diver == null);
        // Ramming the player leaves health reading 0.95 and removes the diver.
        Assert.Equal(0.95f, healthBarController.editting, 3);
        Assert.Equal(2, Scene.Count("yellowBullet(Clone)"));
        Scene.Run(1.3f);
        Assert.True(high == null);
        // The high ship is gone by 4 s, yet allShips stays at 1, so leaving the screen is not
        // counted as a kill.
        Assert.Equal(1, destroyedCounterAndExperience.allShips);
    }

    [Fact]
    public void J15_LaserShipHoldsOneLaserOverThePlayer()
    {
        GameObject prefab = Scene.Level<enemy2Behave>(0f, e => e.health = 10f);
        GameObject laser = Scene.Prefab("Laser", 0f);
        laser.Add<Collider>().size = new Vector3(0.5f, 14f, 1f);
        // desapear is set to 2, and the laser clone must be gone by 2.5 s.
        laser.Add<laserBehave>(l => l.desapear = 2f);
        prefab.GetComponent<enemy2Behave>().laserWeapon = laser;
        GameObject ship = Scene.Spawn(prefab, 0f, 9f);
        Scene.Run(0.5f);
        Assert.Equal(1, Scene.Count("Laser(Clone)"));
        float health = healthBarController.editting;
        Scene.Run(1f);
        // Standing in the laser for 1 s takes 0.15 off the player's health.
        Assert.Equal(health - 0.15f, healthBarController.editting, 2);
        Scene.Run(1f);
        Assert.Equal(0, Scene.Count("Laser(Clone)"));

        // terrtleEnemy is reset so that the kill below reads as exactly 1.
        destroyedCounterAndExperience.terrtleEnemy = 0;
        GameObject shot = Scene.Spawn(prefab, 5f, 9f);
        Scene.Run(0.5f);
        Scene.Shoot(shot, 2);
        // Shooting the laser ship removes its laser in the same step.
        Assert.True(shot == null && Scene.Count("Laser(Clone)") == 0);
        Assert.Equal((1, 1, 2), (destroyedCounterAndExperience.terrtleEnemy, destroyedCounterAndExperience.allShips, destroyedCounterAndExperience.experiencepoints));
        // The first ship has run 10.5 s here (2.5 + 0.5 + 7.5) and must leave before 11 s.
        Scene.Run(7.5f);
        Assert.False(ship == null);
        Scene.Run(0.5f);
        Assert.True(ship == null);
    }

    [Fact]
    public void J16_SpeedyShipCrossesFiringAheadOfThePlayer()
    {
        GameObject prefab = Scene.Level<blueEnemyBehave>(0f);
        GameObject ship = Scene.Spawn(prefab, -15f, 8f);
        gameBrain2Script.speedyDown = 0;
        Scene.Run(1f);
        // From x -15 to -5 in 1 s means a crossing speed of 10 per second.
        Assert.Equal(-5f, ship.transform.position.x, 1);
        Scene.Run(2.9f);
        // This clone name starts with a capital Y, unlike the yellowBullet clones counted
        // elsewhere.
        Assert.Equal(2, Scene.Count("YellowBullet(Clone)"));
        Scene.Run(0.2f);
        Assert.True(ship == null);
        // One hit downs a speedy ship, giving speedyDown 1 and 2 experience.
        Scene.Shoot(Scene.Spawn(prefab, 0f, 8f), 1);
        Assert.Equal((1, 1, 2), (gameBrain2Script.speedyDown, destroyedCounterAndExperience.allShips, destroyedCounterAndExperience.experiencepoints));
    }

    // Bats and rocks fall on the player and take a number of hits; neither lives long.
    private static void FallingObject<T>(float speed, int hits, bool goesOnTouch, float lifetime) where T : MonoBehaviour, new()
    {
        GameObject prefab = Scene.Level<T>(0f);
        // Spawning at y speed × 0.5 and expecting speed × 0.4 after 0.1 s means a fall of speed
        // per second. Trace: the bat goes from 7.5 to 6, the rock from 3.5 to 2.8.
        GameObject falling = Scene.Spawn(prefab, 0f, speed * 0.5f);
        GameObject target = Scene.Spawn(prefab, 5f, 20f);
        Scene.Run(0.1f);
        Assert.Equal(speed * 0.4f, falling.transform.position.y, 1);
        Scene.Shoot(target, hits - 1);
        Assert.False(target == null);
        Scene.Shoot(target, 1);
        Assert.True(target == null);
        Scene.Run(0.5f);
        // Both falling objects take 0.02 of health, leaving 0.98.
        Assert.Equal(0.98f, healthBarController.editting, 3);
        Assert.Equal(goesOnTouch, falling == null);
        // Total time becomes lifetime + 0.05 (0.6 + lifetime - 0.55): 3.05 s for the bat and 4.05
        // s for the rock.
        Scene.Run(lifetime - 0.55f);
        Assert.True(falling == null);
    }

    [Fact]
    public void J17_Bat()
    {
        FallingObject<insecyBehave>(15f, 1, false, 3f);
    }

    [Fact]
    public void J18_Rock()
    {
        FallingObject<RocketsBehavior>(7f, 2, true, 4f);
    }

    [Fact]
    public void J19_EnemyShotFliesToWhereThePlayerWas()
    {
        GameObject prefab = Scene.Level<YelloBulletController>(3f);
        GameObject shot = Scene.Spawn(prefab, 3f, 15f);
        Scene.Run(0.5f);
        // From y 15 to 7.5 in 0.5 s means the shot travels 15 per second.
        Assert.Equal(7.5f, shot.transform.position.y, 1);
        GameObject.Find("Player").transform.position = new Vector3(-5f, 0f, 0f);
        Scene.Run(0.45f);
        // Moving the player after the shot has set off leaves its x at 3, so its course does not
        // follow the new position.
        Assert.Equal(3f, shot.transform.position.x);
        Scene.Run(0.1f);
        Assert.True(shot == null);
    }

    [Fact]
    public void J20_BombLaunchAndDestroyOnContact()
    {
        Scene.Open(10);
        GameObject ghostLaser = Scene.Prefab("GhostLaser", 0f);
        ghostLaser.Add<launch>(l => l.speedy = -2f);
        GameObject bomb = Scene.Make("Bomb", 2f, 5f);
        bomb.Add<Boomb>(b => b.ghostLaserWeapon = ghostLaser);
        GameObject wreck = Scene.Make("Wreck", -5f, 0f, 1f);
        wreck.Add<Destroy>();
        // The first launch must fall between 3.9 s and 4.1 s.
        Scene.Run(3.9f);
        Assert.Equal(0, Scene.Count("GhostLaser(Clone)"));
        Scene.Run(0.2f);
        Transform fired = GameObject.Find("GhostLaser(Clone)").transform;
        Vector3 start = fired.position;
        Scene.Run(1f);
        // The laser starts at the bomb's x of 2, between y 3 and 3.5, below the bomb at y 5.
        Assert.True(start.x == 2f && start.y < 3.5f && start.y > 3f);
        // speedy -2 moves it 2 down per second, checked to two places.
        Assert.Equal(start.y - 2f, fired.position.y, 2);
        Scene.Run(3f);
        Assert.Equal(1, Scene.Count("GhostLaser(Clone)"));
        // After the launch the bomb is gone, and the wreck survives it.
        Assert.True(bomb == null && wreck != null);

        Scene.Make("Rock", -5f, 0f, 1f);
        Scene.Run(2.9f);
        Assert.False(wreck == null);
        Scene.Run(0.2f);
        // A Rock placed on the wreck must destroy it between 2.9 s and 3.1 s.
        Assert.True(wreck == null);
    }

    [Fact]
    public void J21_HelperShipComesWithExperience()
    {
        GameObject helper = Scene.Prefab("Helper", 0f);
        Scene.Inert(helper.Add<ReleiferScript>());
        // Pairs by index: 250 experience gives no shots and no helper, 300 gives 1 shot and 450
        // gives 3, each with a helper.
        int[] experience = { 250, 300, 450 };
        int[] shots = { 0, 1, 3 };
        for (int i = 0; i < 3; i++)
        {
            Scene.Open(5);
            destroyedCounterAndExperience.finalExperiencePoints = experience[i];
            Transform ship = Scene.Make("Ship", 1f, 2f).Add<promotingScript>(p => p.reliefer1 = helper).transform;
            Scene.Run(3.1f);
            Assert.Equal(shots[i], Scene.Count("redBullet(Clone)"));
            Transform found = GameObject.Find("Helper(Clone)")?.transform;
            // A helper, where expected, must be the only one, must be parented to the ship and
            // must sit at its position.
            Assert.Equal(i > 0, Scene.Count("Helper(Clone)") == 1 && found.parent == ship && found.position == ship.position);
        }
    }
}
