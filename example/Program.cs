/*
 * Drives level 1 with no one at the controls. It opens scene 1 and builds the prefabs, player,
 * spawner, health bars and counter that the level's scripts refer to. It then steps the scene in
 * frames of 1/60 s and steers the ship with the horizontal axis. BuildLevel1 must run before the
 * loop, because the loop looks up the Player object that it creates. Once per simulated second the
 * loop prints health, kills, experience and boss health from static fields.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of starting the game: opens scene 1, the first level, holding the real scripts
/// as that scene would, and plays it at 60 frames a second while the ship sweeps from side to side.
/// </summary>
public static class Program
{
    public static void Main()
    {
        SceneHost.OpenScene(1);
        BuildLevel1();
        // Sixty frames of this length make one simulated second, which matches the inner loop's
        // count of 60.
        const float frame = 1f / 60f;
        float sweep = 1f;
        Transform ship = GameObject.Find("Player").transform;
        // Both loops check the scene name, so the run stops in the same frame that another scene
        // loads. Without the inner check it would run on to the end of that second.
        for (int second = 1; second <= 300 && Application.loadedLevelName == "1"; second++)
        {
            for (int i = 0; i < 60 && Application.loadedLevelName == "1"; i++)
            {
                // Full speed one way until near the edge, then the other way.
                if (ship.position.x * sweep > 8.5f)
                {
                    // Trace: moving right with sweep 1 at x 8.6 gives 8.6 > 8.5, so sweep becomes
                    // -1. Moving left at x -8.6 gives -8.6 × -1 = 8.6, so it flips back to 1.
                    sweep = -sweep;
                }
                // The axis is set before every frame, so each step runs with the current
                // direction.
                Input.SetAxis("Horizontal", sweep);
                SceneHost.RunFrame(frame);
            }
            // The values are read straight off the classes as statics, and the format "0.00"
            // prints health with two decimals, for example 0.95.
            Console.WriteLine("t " + second + "s  health " + healthBarController.editting.ToString("0.00")
                + "  kills " + destroyedCounterAndExperience.allShips
                + "  experience " + destroyedCounterAndExperience.experiencepoints
                + "  boss health " + ghosthealthBar.healthPoints.ToString("0.00"));
        }
        // Prints "1" if all 300 seconds ran, otherwise the name of the scene that replaced it.
        Console.WriteLine("scene loaded: " + Application.loadedLevelName);
    }

    /// <summary>
    /// The prefabs are made first because the components added later hold them as references. The
    /// green ship gets the yellow bullet and the fix icon, the ghost shares the same yellow bullet,
    /// and the player fires bollet.
    /// </summary>
    private static void BuildLevel1()
    {
        // The second argument to Prefab is the edge of the square trigger box, so shots get 0.3
        // and the ghost gets 2.
        GameObject bollet = Prefab("Bollet", 0.3f);
        bollet.AddComponent<BulletController>().speed = 10f;
        bollet.AddComponent<AudioSource>();
        GameObject yelloBullet = Prefab("YelloBullet", 0.3f);
        yelloBullet.AddComponent<YelloBulletController>();
        yelloBullet.AddComponent<AudioSource>();
        GameObject fixIcon = Prefab("FixIcon", 0.8f);
        fixIcon.AddComponent<FixIconBehave>();
        fixIcon.AddComponent<AudioSource>();
        GameObject greenShip = Prefab("enemy4", 1.2f);
        enemy4Controller green = greenShip.AddComponent<enemy4Controller>();
        green.yellowBullet = yelloBullet;
        green.healthAddition = fixIcon;
        GameObject rock = Prefab("Rocks", 1f);
        rock.AddComponent<RocketsBehavior>();
        GameObject ghost = Prefab("Level1Ghost", 2f);
        ghost.AddComponent<level1sScript>().yellowBullet = yelloBullet;

        GameObject player = new GameObject("Player");
        player.AddComponent<Collider>().size = new Vector3(1.5f, 1.5f, 1f);
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.speed = 6f;
        controller.bullet = bollet;

        // The spawner only holds the three enemy prefabs; none of them is placed in the scene
        // here.
        SimpleGameBrain brain = new GameObject("gameBrain").AddComponent<SimpleGameBrain>();
        brain.enemy4 = greenShip;
        brain.Rocks = rock;
        brain.Level1Ghost = ghost;

        GameObject healthBar = new GameObject("HealthBar");
        healthBar.AddComponent<healthBarController>().healthbar = healthBar.AddComponent<Image>();
        GameObject bossBar = new GameObject("GhostHealthBar");
        // LevelTests finds the boss bar by this tag.
        bossBar.tag = "uuuppp";
        bossBar.AddComponent<RectTransform>();
        bossBar.AddComponent<ghosthealthBar>().healthline = bossBar.AddComponent<Image>();
        // It starts disabled, and the LevelTests expect it to be enabled once a ghost appears.
        bossBar.AddComponent<ShowGhostHealthBar>().enabled = false;
        new GameObject("Counter").AddComponent<destroyedCounterAndExperience>();
    }

    // A prefab with a trigger box of that size.
    private static GameObject Prefab(string name, float size)
    {
        GameObject prefab = SceneHost.MakePrefab(name);
        // The depth stays 1 whatever the size, so only x and y follow the argument.
        prefab.AddComponent<Collider>().size = new Vector3(size, size, 1f);
        return prefab;
    }
}
