/*
 * Checks the menus, level screens, saved progress, pause, mute, fade and background scroll. Each
 * test opens the scene it needs and builds only the panels or counters under test. It calls button
 * methods directly, or through Scene.Press, whose result the test compares with the expected scene
 * index. Progress lives in static fields and PlayerPrefs, so tests set both before acting.
 * Reloading PlayerPrefs shows what was actually saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    private static Animator Panel(string tag)
    {
        // The panel's name and tag are the same string; callers get its Animator to read the bools
        // that the menus set.
        GameObject panel = Scene.Make(tag);
        panel.tag = tag;
        return panel.Add<Animator>();
    }

    [Fact]
    public void J1_MainMenuRestoresOpensPanelsResetsAndExits()
    {
        Scene.Open(0);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("experiencePoints", 120);
        PlayerPrefs.SetInt("levelCompleted", 4);
        Animator credits = Panel("Credits");
        Animator options = Panel("Options");
        gameOjectMainMenu menu = Scene.Make("Menu").Add<gameOjectMainMenu>();
        Scene.Frame();
        Assert.Equal(120, destroyedCounterAndExperience.finalExperiencePoints);
        // On its first frame the menu copies the saved 120 and 4 into the static fields.
        Assert.Equal(4, level2Transfer.levelToload);

        menu.CreditsShowing();
        Assert.True(credits.GetBool("ShowCredits") && !options.GetBool("ShowOptions"));
        menu.OptionsShowing();
        Assert.True(!credits.GetBool("ShowCredits") && options.GetBool("ShowOptions"));
        menu.BackButton();
        // Credits and Options show one at a time, and BackButton hides both.
        Assert.False(credits.GetBool("ShowCredits") || options.GetBool("ShowOptions"));

        destroyedCounterAndExperience.levelCounter = 6;
        destroyedCounterAndExperience.allShips = 9;
        menu.RestAllGame();
        Assert.Equal(0, PlayerPrefs.GetInt("experiencePoints"));
        // RestAllGame sets the saved experience and final experience to 0, levelToload and
        // levelCounter back to 1, and allShips to 0.
        Assert.Equal((1, 1, 0, 0), (level2Transfer.levelToload, destroyedCounterAndExperience.levelCounter,
            destroyedCounterAndExperience.finalExperiencePoints, destroyedCounterAndExperience.allShips));

        destroyedCounterAndExperience.finalExperiencePoints = 77;
        level2Transfer.levelToload = 3;
        menu.ExitGame();
        PlayerPrefs.Load();
        // After ExitGame the reloaded PlayerPrefs hold the current 77 and 3, and quit has been
        // requested.
        Assert.Equal((77, 3), (PlayerPrefs.GetInt("experiencePoints"), PlayerPrefs.GetInt("levelCompleted")));
        Assert.True(SceneHost.quitRequested);

        // The new-game button leads to scene 1.
        Assert.Equal(1, Scene.Press(menu.newGameIsUp));
    }

    [Fact]
    public void J2_MenuManagerSwitchesPanelsThatTakeClicksOnlyWhenOpen()
    {
        Scene.Open(0);
        Menu[] menus = new Menu[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject panel = Scene.Make("Panel" + i);
            panel.Add<RectTransform>(r => r.offsetMin = r.offsetMax = new Vector2(4f, 7f));
            panel.Add<Animator>();
            panel.Add<CanvasGroup>();
            menus[i] = panel.Add<Menu>();
            // The offsets set to (4, 7) have been reset: offsetMax.y reads 0.
            Assert.Equal(0f, menus[i].GetComponent<RectTransform>().offsetMax.y);
        }
        MenuManger manager = Scene.Make("Manager").Add<MenuManger>(m => m.CurrentMenu = menus[0]);
        menus[0].GetComponent<Animator>().state = "Open";
        Scene.Frame();
        Assert.True(menus[0].IsOpen && !menus[1].IsOpen);
        Assert.True(menus[0].GetComponent<CanvasGroup>().interactable);
        // The open panel takes input, and the closed one blocks no raycasts.
        Assert.False(menus[1].GetComponent<CanvasGroup>().blocksRaycasts);

        manager.ShowMenu(menus[1]);
        Assert.True(!menus[0].IsOpen && menus[1].IsOpen);
    }

    // A level start in scene index: the counter of that scene starts.
    private static destroyedCounterAndExperience LevelStart(int index, bool controlPanel = false)
    {
        Scene.Open(index);
        destroyedCounterAndExperience counter = Scene.Make("Counter").Add<destroyedCounterAndExperience>(c => c.ControlPanl = controlPanel);
        Scene.Frame();
        return counter;
    }

    [Fact]
    public void J3_ProgressIsSavedAtLevelStartAndRestoredByTheNextRun()
    {
        PlayerPrefs.DeleteAll();
        destroyedCounterAndExperience.levelCounter = 2;
        destroyedCounterAndExperience.finalExperiencePoints = 300;
        destroyedCounterAndExperience.experiencepoints = 40;
        level2Transfer.levelToload = 6;
        LevelStart(5);
        // Starting scene 5 with levelToload 6 raises levelCounter from 2 to 4 and clears
        // experiencepoints.
        Assert.Equal((4, 0), (destroyedCounterAndExperience.levelCounter, destroyedCounterAndExperience.experiencepoints));
        LevelStart(3);
        // Starting scene 3 does not lower levelCounter from 4.
        Assert.Equal(4, destroyedCounterAndExperience.levelCounter);
        destroyedCounterAndExperience.levelCounter = 9;
        destroyedCounterAndExperience counter = LevelStart(7, true);

        // Zeroing the statics before reloading shows that the values below come from PlayerPrefs
        // through GameStateScript.
        destroyedCounterAndExperience.finalExperiencePoints = destroyedCounterAndExperience.levelCounter = level2Transfer.levelToload = 0;
        PlayerPrefs.Load();
        Scene.Make("State").Add<GameStateScript>();
        Scene.Frame();
        // What comes back is 300, 6 and 4; the 9 set before the scene 7 start is not what was
        // restored.
        Assert.Equal((300, 6, 4), (destroyedCounterAndExperience.finalExperiencePoints, level2Transfer.levelToload,
            destroyedCounterAndExperience.levelCounter));

        destroyedCounterAndExperience.finalExperiencePoints = 350;
        counter.ExiteButton();
        PlayerPrefs.Load();
        // The exit button saves the current 350 and requests quit.
        Assert.Equal(350, PlayerPrefs.GetInt("experiencePoints"));
        Assert.True(SceneHost.quitRequested);
    }

    [Fact]
    public void J4_MissionMapDimsAndLoadsOnlyUnlockedLevels()
    {
        destroyedCounterAndExperience.levelCounter = 3;
        Scene.Open(13);
        LoadALevel[] buttons = new LoadALevel[3];
        string[] labels = { "1", "3", "5" };
        for (int i = 0; i < 3; i++)
        {
            Image frame = Scene.Make("Frame").Add<Image>();
            Text label = Scene.Make("Label").Add<Text>(t => t.text = labels[i]);
            buttons[i] = Scene.Make("Button").Add<LoadALevel>(b => b.levels = label);
            buttons[i].transform.SetParent(frame.transform, true);
        }
        Scene.Frame();
        Assert.Equal(1f, buttons[1].transform.parent.GetComponent<Image>().color.a);
        // With levelCounter 3, the frame around label 3 is fully opaque and the one around label 5
        // is dimmed to alpha 0.8.
        Assert.Equal(0.8f, buttons[2].transform.parent.GetComponent<Image>().color.a);

        // The locked label 5 stays in scene 13; label 3 loads scene 4 and label 1 loads scene 1.
        Assert.Equal(13, Scene.Press(buttons[2].LoadMe));
        Assert.Equal(4, Scene.Press(buttons[1].LoadMe));
        Assert.Equal(1, Scene.Press(buttons[0].LoadMe));
        Assert.Equal(0, Scene.Press(buttons[0].MainMenu));
    }

    [Fact]
    public void J5_LevelEndShowsTotalsAndGoesOnRestartsOrLeaves()
    {
        Scene.Open(2);
        destroyedCounterAndExperience.allShips = 12;
        destroyedCounterAndExperience.experiencepoints = 20;
        destroyedCounterAndExperience.finalExperiencePoints = 100;
        Text text = Scene.Make("Result").Add<Text>();
        text.gameObject.Add<destroyedEnemies>();
        level2Transfer transfer = Scene.Make("Buttons").Add<level2Transfer>();
        Scene.Frame();
        // Experience shows as 120, the 100 already banked plus 20 from this level.
        Assert.Equal("DESTROYED ENEMIES : \n12\nEXPERIENCE : \n120", text.text);

        level2Transfer.levelToload = 5;
        Assert.Equal(5, Scene.Press(transfer.loadTheLevel));
        // Going on loads scene 5 and banks the total: final experience becomes 120.
        Assert.Equal(120, destroyedCounterAndExperience.finalExperiencePoints);

        destroyedCounterAndExperience.levelconterAdjust = 4;
        Assert.Equal(5, Scene.Press(transfer.RestartTheLevel));
        // Restarting clears the level's kills and experience; levelconterAdjust 4 leads to scene 5
        // and 1 leads to scene 1.
        Assert.Equal((0, 0), (destroyedCounterAndExperience.allShips, destroyedCounterAndExperience.experiencepoints));
        destroyedCounterAndExperience.levelconterAdjust = 1;
        Assert.Equal(1, Scene.Press(transfer.RestartTheLevel));
        Assert.Equal(0, Scene.Press(transfer.MainMenu));
    }

    [Fact]
    public void J6_PauseMuteAndLeavingTheLevel()
    {
        Scene.Open(5);
        Animator pauseMenu = Panel("PauseMenu");
        destroyedCounterAndExperience counter = Scene.Make("Counter").Add<destroyedCounterAndExperience>();
        Scene.Frame();
        counter.PauseButton();
        Assert.True(Time.timeScale == 0f && pauseMenu.GetBool("IsPaused"));
        counter.PauseButton();
        // PauseButton toggles between timeScale 0 with IsPaused set and timeScale 1 with it
        // cleared.
        Assert.True(Time.timeScale == 1f && !pauseMenu.GetBool("IsPaused"));

        counter.MuteAllSounds();
        Scene.Player();
        GameObject shot = Scene.Prefab("Bollet", 0f);
        shot.Add<BulletController>();
        GameObject[] sounding = { shot, Scene.Prefab("Laser"), Scene.Prefab("FixIcon"), Scene.Prefab("Speedy"), Scene.Prefab("YelloBullet") };
        sounding[1].Add<laserBehave>(l => l.desapear = 5f);
        sounding[2].Add<FixIconBehave>();
        sounding[3].Add<blueEnemyBehave>();
        YelloBulletController enemyShot = sounding[4].Add<YelloBulletController>();
        foreach (GameObject prefab in sounding)
        {
            prefab.Add<AudioSource>();
            Scene.Spawn(prefab, 0f, 5f);
            Scene.Frame();
        }
        // After one MuteAllSounds, every clone spawned carries a muted AudioSource.
        Assert.True(SceneHost.sceneObjects.Where(o => o.name.EndsWith("(Clone)")).All(o => o.GetComponent<AudioSource>().mute));
        shot.GetComponent<BulletController>().SoundsController();
        enemyShot.SoundsController();
        // SoundsController on the player's shot sets its volume to 0, and on the enemy shot it
        // mutes the source.
        Assert.True(shot.GetComponent<AudioSource>().volume == 0f && enemyShot.GetComponent<AudioSource>().mute);
        counter.MuteAllSounds();
        GameObject loud = Scene.Spawn(shot, 0f, 0f);
        Scene.Frame();
        // A second MuteAllSounds turns sound back on for clones spawned after it.
        Assert.False(loud.GetComponent<AudioSource>().mute);

        destroyedCounterAndExperience.finalExperiencePoints = 500;
        destroyedCounterAndExperience.experiencepoints = 30;
        counter.ContsExperiencepoints();
        // 500 + 30 = 530.
        Assert.Equal(530, destroyedCounterAndExperience.finalExperiencePoints);
        counter.PauseButton();
        // The mission map loads scene 13 even while paused, with timeScale back at 1.
        Assert.True(Scene.Press(counter.MissionMapLoad) == 13 && Time.timeScale == 1f);
        Time.timeScale = 0f;
        counter.MainMenu();
        Scene.Frame();
        // MainMenu also restores timeScale from 0 to 1 and loads scene 0.
        Assert.True(Application.loadedLevel == 0 && Time.timeScale == 1f);
    }

    [Fact]
    public void J7_FadeOverlayFadesOutBackInAndOnLevelLoad()
    {
        Scene.Open(1);
        fading fade = Scene.Make("Fade").Add<fading>(f => f.fadeSpeed = 0.5f);
        Scene.Run(1f);
        Assert.Equal(0.5f, GUI.color.a, 2);
        Scene.Run(2f);
        // Alpha falls 0.5 per second with fadeSpeed 0.5: 0.5 after 1 s, 0 by 3 s.
        Assert.Equal(0f, GUI.color.a);
        Assert.Equal(0.5f, fade.BeginFade(1));
        Scene.Run(3f);
        // After BeginFade(1) the overlay is fully opaque again within 3 s.
        Assert.Equal(1f, GUI.color.a);

        // The builder hook puts a fading object into each newly loaded scene, so the fade after
        // LoadLevel behaves as above.
        SceneHost.sceneBuilder = name => Scene.Make("Fade").Add<fading>(f => f.fadeSpeed = 0.5f).BeginFade(1);
        Application.LoadLevel(2);
        Scene.Run(1f);
        Assert.Equal(0.5f, GUI.color.a, 1);
    }

    [Fact]
    public void J8_BackgroundTextureScrollsUp()
    {
        Scene.Open(1);
        MeshRenderer background = Scene.Make("Background").Add<MeshRenderer>();
        background.gameObject.Add<ScrollingBackGround>();
        Scene.Run(2f);
        // An offset of 0.01 after 2 s means the texture scrolls 0.005 per second.
        Assert.Equal(0.01f, background.material.mainTextureOffset.y, 4);
    }
}
