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
        Assert.Equal(0, Scene.Count("Bollet(Clone)"));
        Scene.Run(0.1f);
        GameObject first = GameObject.Find("Bollet(Clone)");
        Assert.NotNull(first);
        Scene.Run(0.5f);
        Assert.True(first.transform.position.y > 4f);
        Assert.Equal(3, Scene.Count("Bollet(Clone)"));
        Scene.Run(0.5f);
        Assert.True(first == null);

        Input.SetAxis("Horizontal", 1f);
        Scene.Run(2f);
        Input.SetAxis("Horizontal", 0f);
        Scene.Run(0.1f);
        Assert.Equal(9f, player.transform.position.x);

        GameObject shot = Object.Instantiate(yelloBullet, new Vector3(9f, 3f, 0f), Quaternion.identity);
        Scene.Run(0.5f);
        Assert.True(shot == null);
        Assert.Equal(0.95f, healthBarController.editting, 3);
        Assert.Equal(0.95f, fill.fillAmount, 3);

        healthBarController.editting = 0.05f;
        Object.Instantiate(yelloBullet, player.transform.position, Quaternion.identity);
        Scene.Run(0.1f);
        Assert.Equal("GameOver", Application.loadedLevelName);
    }
}
