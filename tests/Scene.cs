using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine and the scripts keep static state, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Sets up what a scene file would hold: objects and prefabs with their scripts, then runs frames
/// of 1/60 s.
/// </summary>
static class Scene
{
    private static readonly GameObject bolletPrefab = Prefab("Bollet", 0.3f);

    // A new run of the game in scene index: time running, no key held, nothing built by the host,
    // and the same random numbers each time.
    public static void Open(int index)
    {
        UnityEngine.Random.InitState(index);
        Time.timeScale = 1f;
        Input.SetAxis("Horizontal", 0f);
        SceneHost.sceneBuilder = null;
        SceneHost.OpenScene(index);
    }

    // An object of the open scene at (x, y), with a trigger box of that size when size is above 0.
    public static GameObject Make(string name, float x = 0f, float y = 0f, float size = 0f)
    {
        return Box(new GameObject(name), x, y, size);
    }

    public static GameObject Prefab(string name, float size = 1f)
    {
        return Box(SceneHost.MakePrefab(name), 0f, 0f, size);
    }

    // The ship, as the scripts find it: named "Player", with a box of 1.
    public static GameObject Player(float x = 0f)
    {
        return Make("Player", x, 0f, 1f);
    }

    // Player bullets, one a frame, each a "Bollet" clone put on the target.
    public static void Shoot(GameObject target, int times)
    {
        for (int shot = 0; shot < times; shot++)
        {
            GameObject bollet = UnityEngine.Object.Instantiate(bolletPrefab, target.transform.position, Quaternion.identity);
            Frame();
            UnityEngine.Object.Destroy(bollet);
        }
    }

    // Opens a level with the Player at (px, 0), full health, no kills, the boss bar tagged "uuuppp"
    // with its slide turned off, and returns an "Enemy" prefab with script T made ready by set.
    public static GameObject Level<T>(float px, Action<T> set = null) where T : MonoBehaviour, new()
    {
        Open(4);
        healthBarController.editting = ghosthealthBar.healthPoints = 1f;
        destroyedCounterAndExperience.allShips = destroyedCounterAndExperience.experiencepoints = 0;
        Player(px);
        GameObject bar = Make("BossBar");
        bar.tag = "uuuppp";
        bar.Add<RectTransform>();
        Image fill = bar.Add<Image>();
        bar.Add<ghosthealthBar>(g => g.healthline = fill);
        bar.Add<ShowGhostHealthBar>(s => s.enabled = false);
        GameObject prefab = Prefab("Enemy", 1f);
        Inert(prefab.Add<T>(set));
        return prefab;
    }

    // Gives each prefab field the script left empty an inert prefab named after the field, so
    // that what it spawns can be counted.
    public static T Inert<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject) && field.GetValue(script) == null)
            {
                field.SetValue(script, Prefab(field.Name, 0f));
            }
        }
        return script;
    }

    public static GameObject Spawn(GameObject prefab, float x, float y)
    {
        return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);
    }

    public static T Add<T>(this GameObject item, Action<T> set = null) where T : Component, new()
    {
        T part = item.AddComponent<T>();
        set?.Invoke(part);
        return part;
    }

    public static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 60f); frame++)
        {
            Frame();
        }
    }

    public static void Frame()
    {
        SceneHost.RunFrame(1f / 60f);
    }

    // Presses a button as the UI would and returns the scene open after that frame.
    public static int Press(Action button)
    {
        button();
        Frame();
        return Application.loadedLevel;
    }

    public static int Count(string name)
    {
        return SceneHost.sceneObjects.Count(item => item.name == name);
    }

    private static GameObject Box(GameObject item, float x, float y, float size)
    {
        item.transform.position = new Vector3(x, y, 0f);
        if (size > 0f)
        {
            item.AddComponent<Collider>().size = new Vector3(size, size, 1f);
        }
        return item;
    }
}
