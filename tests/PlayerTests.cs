/*
 * Checks the player's ship, touch buttons, health bar and repair pickups. Each test opens scene 1
 * and makes just the objects under test with the Scene helpers. Then it steps time or calls the
 * public methods directly, reading results from positions, clone counts, the bar's fillAmount and
 * the static healthBarController.editting.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void J9_ShipMovesFiresTakesShotsAndEndsTheGame()
    {
        Scene.Open(1);
        GameObject bollet = Scene.Prefab("Bollet");
        bollet.Add<BulletController>(b => b.speed = 10f);
        bollet.Add<AudioSource>();
        GameObject yelloBullet = Scene.Prefab("YelloBullet");
        yelloBullet.Add<YelloBulletController>();
        yelloBullet.Add<AudioSource>();
        Image fill = Scene.Make("HealthBar").Add<Image>();
        Scene.Make("HealthBar").Add<healthBarController>(h => h.healthbar = fill);
        GameObject player = Scene.Make("Player", size: 1f);
        player.Add<PlayerController>(p => { p.speed = 5f; p.bullet = bollet; });

        Scene.Run(0.45f);
        // No shot at 0.45 s; the first one appears by 0.55 s.
        Assert.Equal(0, Scene.Count("Bollet(Clone)"));
        Scene.Run(0.1f);
        GameObject first = GameObject.Find("Bollet(Clone)");
        Assert.NotNull(first);
        Scene.Run(0.5f);
        Assert.True(first.transform.position.y > 4f);
        // At 1.05 s there are three shots, and the first is above y 4.
        Assert.Equal(3, Scene.Count("Bollet(Clone)"));
        Scene.Run(0.5f);
        Assert.True(first == null);

        Input.SetAxis("Horizontal", 1f);
        Scene.Run(2f);
        Input.SetAxis("Horizontal", 0f);
        Scene.Run(0.1f);
        // Two seconds at speed 5 is 10 units, yet x reads exactly 9, so the ship is held at 9.
        Assert.Equal(9f, player.transform.position.x);

        // The enemy shot is placed at the ship's x of 9, three units above it.
        GameObject shot = Object.Instantiate(yelloBullet, new Vector3(9f, 3f, 0f), Quaternion.identity);
        Scene.Run(0.5f);
        Assert.True(shot == null);
        Assert.Equal(0.95f, healthBarController.editting, 3);
        // The hit takes 0.05 of health, and the bar's fill follows it.
        Assert.Equal(0.95f, fill.fillAmount, 3);

        // With health at 0.05, one more 0.05 hit ends the game.
        healthBarController.editting = 0.05f;
        Object.Instantiate(yelloBullet, player.transform.position, Quaternion.identity);
        Scene.Run(0.1f);
        Assert.Equal("GameOver", Application.loadedLevelName);
    }

    [Fact]
    public void J10_TouchButtonsToggleSteadyMovement()
    {
        Scene.Open(1);
        playerToutchButtons buttons = Scene.Make("Player").Add<playerToutchButtons>();
        buttons.MoveRight();
        Scene.Run(1f);
        // MoveRight gives a steady 5 per second: x reads 5 after 1 s.
        Assert.Equal(5f, buttons.transform.position.x, 2);
        buttons.MoveRight();
        // A second MoveRight stops the move, and MoveLeft then goes back 2.5 in 0.5 s, leaving x
        // at 2.5.
        buttons.MoveLeft();
        Scene.Run(0.5f);
        Assert.Equal(2.5f, buttons.transform.position.x, 2);
    }

    [Fact]
    public void J11_HealthBarAndPickups()
    {
        Scene.Open(1);
        Image fill = Scene.Make("HealthBar").Add<Image>();
        healthBarController bar = Scene.Make("HealthBar").Add<healthBarController>(h => h.healthbar = fill);
        Scene.Frame();
        bar.healthbarRecieveSupport(0.5f);
        // Support of 0.5 on a full bar stays capped at 1.
        Assert.Equal(1f, healthBarController.editting);
        bar.healthbarRecieveDamge(0.7f);
        Scene.Frame();
        // 1 - 0.7 = 0.3 shows in the fill after a frame.
        Assert.Equal(0.3f, fill.fillAmount, 3);
        bar.healthbarRecieveDamge(0.7f);
        // A second 0.7 takes health to 0, not below it.
        Assert.Equal(0f, healthBarController.editting);

        GameObject pickup = Scene.Prefab("FixIcon", 0.8f);
        pickup.Add<FixIconBehave>();
        pickup.Add<AudioSource>();
        Scene.Player();
        GameObject taken = Object.Instantiate(pickup, new Vector3(0f, 0f, 0f), Quaternion.identity);
        GameObject missed = Object.Instantiate(pickup, new Vector3(5f, 0f, 0f), Quaternion.identity);
        Scene.Frame();
        Assert.True(taken == null && missed != null);
        // The pickup at the player's position is taken and adds 0.05 to an empty bar.
        Assert.Equal(0.05f, healthBarController.editting, 3);
        Scene.Run(2f);
        // The pickup out of reach is gone within 2 s.
        Assert.True(missed == null);

        GameObject red = Scene.Prefab("Red");
        red.Add<eenemy6PreBehave>(e => e.healthAddition = pickup);
        for (int i = 0; i < 30; i++)
        {
            Object.Instantiate(red, new Vector3(i - 15f, 5f, 0f), Quaternion.identity).GetComponent<eenemy6PreBehave>().RecieveDamge(10f);
            Scene.Frame();
        }
        // Thirty red ships killed at once drop between 2 and 12 pickups, so only a range is
        // expected.
        Assert.InRange(Scene.Count("FixIcon(Clone)"), 2, 12);
    }
}
