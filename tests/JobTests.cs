/*
 * Drives the game's scripts through the scenes that Scenes builds, with one xUnit fact per
 * behaviour. Each test loads a scene, runs 0.02 s frames with Program.Wait or Until, gives touches
 * through Input or Program.Swipe, and then checks objects, tags, positions, texts and saved
 * values. The scene list, the engine and saved values are shared statics, so the assembly turns
 * off parallel runs. The helpers All, Texts, Shown and Tagged see only active objects, while
 * Ninja, Kunai and Spawn copy the prefabs that the spawners hold. Times in the checks count whole
 * frames, so each range is a few frames wide.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs, each through play's scenes: load a scene, run frames, give input, read objects and texts.
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so these resets come before every test; the
    /// camera test's first size is worked from this 480 by 854 screen.
    /// </summary>
    public JobTests()
    {
        Scenes.Register();
        Time.timeScale = 1f;
        Screen.width = 480;
        Screen.height = 854;
    }

    // Builds the scene; its Starts come with the next frame.
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.RunFrame(Program.Frame);
    }

    static T[] All<T>() where T : Object => Object.FindObjectsOfType<T>();
    static string[] Texts() => All<Text>().Select(t => t.text).ToArray();
    static bool Shown(string button) => All<Button>().Any(b => b.gameObject.name == button);
    static GameObject Tagged(string tag) => GameObject.FindGameObjectWithTag(tag);
    /// <summary>
    /// Only SampleScene has a NinjaSpawner, so this works only there.
    /// </summary>
    static GameObject Ninja() => All<NinjaSpawner>()[0].ninja;
    static GameObject Kunai() => All<RedNinjaSpawnPosition>()[0].rninja.GetComponent<kunaiSpawnPosition>().kunai;
    /// <summary>
    /// A copy at that point, upright.
    /// </summary>
    static GameObject Spawn(GameObject prefab, float x, float y) => Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

    // Keeps the ninjas and the bonus from coming, so that a test places its own.
    static void Calm()
    {
        // The shuriken and life spawners stay on, so a test still has a shuriken to aim and lives
        // to lose.
        foreach (MonoBehaviour s in All<MonoBehaviour>())
            if (s is NinjaSpawner || s is PurpleNinjaSpawner || s is RedNinjaSpawnPosition || s is WhiteNinjaSpawner || s is BlueNinjaSpawner || s is bonusSpawner)
                s.enabled = false;
    }

    // Runs frames until done; the clock counts the seconds since the scene was built.
    static float Until(Func<bool> done, ref float clock)
    {
        // Stops at 100 s, so a wave that never comes ends in a failed range check rather than a
        // hang. The clock carries over from one call to the next, so each result is a time since
        // the load, in 0.02 s steps.
        while (!done() && clock < 100)
        {
            Engine.RunFrame(Program.Frame);
            clock += Program.Frame;
        }
        return clock;
    }

    [Fact]
    public void Menu_shows_the_saved_high_scores_or_zero()
    {
        PlayerPrefs.SetInt("Highscore", 12);
        PlayerPrefs.SetInt("Highscorehard", 7);
        Load("menuScene");
        // After this frame the two labels hold the saved scores.
        Program.Wait(Program.Frame);
        // The menu's only texts are these two labels, in the order Menu makes them.
        Assert.Equal(new[] { "HIGHSCORE EASY : 12", "HIGHSCORE HARD : 7" }, Texts());
        PlayerPrefs.DeleteKey("Highscore");
        PlayerPrefs.DeleteKey("Highscorehard");
        Load("menuScene");
        Program.Wait(Program.Frame);
        // Without saved keys, both scores read 0.
        Assert.Equal(new[] { "HIGHSCORE EASY : 0", "HIGHSCORE HARD : 0" }, Texts());
    }

    [Fact]
    public void Play_Hard_and_Replay_change_the_scene()
    {
        Load("menuScene");
        Assert.True(Program.Click("Play"));
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        Assert.Single(All<ShurikenSpawner>());
        // Invoked directly: the Replay button's object is inactive, so Click could not find it.
        All<uiManager>()[0].Replaygame.onClick.Invoke();
        // One frame carries out the load back to the menu.
        Program.Wait(Program.Frame);
        Assert.Equal("menuScene", SceneManager.GetActiveScene().name);
        Assert.True(Program.Click("Hard"));
        Assert.Equal("hardScene", SceneManager.GetActiveScene().name);
        Assert.Single(All<HShurikenSpawner>());
    }

    [Fact]
    public void Score_counts_seconds_and_Pause_stops_and_resumes_the_game()
    {
        Load("SampleScene");
        // 150 frames; the score shows whole seconds.
        Program.Wait(3);
        Assert.Contains("Score : 3", Texts());
        Program.Click("Pause");
        // By 3 s the first easy wave, due at about 1.4 s, has come, so there is a ninja to watch.
        int ninjas = All<ninjamove>().Length;
        Transform ninja = All<ninjamove>()[0].transform;
        float y = ninja.position.y;
        // While the game is paused, the score, the ninja count and the ninja's height all stay the
        // same.
        Program.Wait(2);
        Assert.Contains("Score : 3", Texts());
        Assert.Equal(ninjas, All<ninjamove>().Length);
        Assert.Equal(y, ninja.position.y);
        Program.Click("Pause");
        Program.Wait(2);
        // Two more seconds after resuming give 5, and the ninja has fallen.
        Assert.Contains("Score : 5", Texts());
        Assert.True(ninja.position.y < y);
    }

    [Fact]
    public void A_swipe_throws_the_shuriken_and_a_new_one_comes_once_it_is_gone()
    {
        Load("SampleScene");
        Calm();
        // A one-pixel press and release with no frame between them leaves the shuriken at rest at
        // -8.2.
        Input.Press(Vector3.zero);
        Input.Release(Vector3.up);
        Program.Wait(0.1f);
        Transform first = Tagged("Player").transform;
        Assert.Equal(-8.2f, first.position.y, 3);
        // A 200 pixel swipe held for 0.5 s; its rise over the next 0.1 s is the slow speed to
        // beat.
        Program.Swipe(0, 200, 0.5f);
        float y = first.position.y;
        Program.Wait(0.1f);
        float slow = first.position.y - y;
        Assert.True(slow > 0);
        // Two seconds later the first shuriken is gone and a new one rests at -8.2.
        Program.Wait(2);
        Transform next = Tagged("Player").transform;
        Assert.DoesNotContain(first.gameObject, All<GameObject>());
        Assert.Equal(-8.2f, next.position.y, 3);
        Program.Swipe(0, 200, 0.2f);
        y = next.position.y;
        Program.Wait(0.1f);
        // The same distance swiped in 0.2 s must rise more than twice as far in the same 0.1 s.
        Assert.True(next.position.y - y > 2 * slow);
    }

    [Fact]
    public void The_shuriken_removes_ninjas_and_kunai_with_their_explosions_but_not_a_hidden_ninja()
    {
        Load("SampleScene");
        Calm();
        Program.Wait(0.1f);
        GameObject star = Tagged("Player");
        // Placed on the resting shuriken, so the two boxes overlap at once; two frames later both
        // are gone and an explosion copy is left.
        GameObject ninja = Spawn(Ninja(), 0, -8.2f);
        Program.Wait(0.04f);
        Assert.DoesNotContain(ninja, All<GameObject>());
        Assert.DoesNotContain(star, All<GameObject>());
        Assert.Contains(All<GameObject>(), g => g.name == "explosion(Clone)");

        Program.Wait(0.04f);
        // A kunai at the same spot leaves a kunai explosion.
        GameObject kunai = Spawn(Kunai(), 0, -8.2f);
        Program.Wait(0.04f);
        Assert.DoesNotContain(kunai, All<GameObject>());
        Assert.Contains(All<GameObject>(), g => g.name == "kunaiexplosion(Clone)");

        Program.Wait(0.04f);
        star = Tagged("Player");
        GameObject hidden = Spawn(Ninja(), 0, -8.2f);
        // Retagged Wenemy, as the white ninja is while hidden: the ninja survives, yet the
        // shuriken is still used up.
        hidden.tag = "Wenemy";
        Program.Wait(0.04f);
        Assert.Contains(hidden, All<GameObject>());
        Assert.DoesNotContain(star, All<GameObject>());

        Program.Wait(0.04f);
        star = Tagged("Player");
        // Moved to x 5.5 with nothing placed there, the shuriken is gone two frames later.
        star.transform.position = new Vector3(5.5f, -8.2f, 0);
        Program.Wait(0.04f);
        Assert.DoesNotContain(star, All<GameObject>());
    }

    [Fact]
    public void Ten_misses_in_hard_mode_use_up_the_shurikens()
    {
        Load("hardScene");
        Program.Wait(0.1f);
        for (int i = 0; i < 10; i++)
        {
            // Ten alternating 300 pixel swipes to the right and left, none aimed at a ninja, use
            // up all the shurikens.
            Program.Swipe(i % 2 == 0 ? 300 : -300, 0);
            Program.Wait(0.3f);
        }
        Assert.Contains("Shuriken : 0", Texts());
        // With the shurikens used up the limit object is gone, and a second later no shuriken is
        // left.
        Assert.Null(Tagged("limit"));
        Program.Wait(1);
        Assert.Null(Tagged("Player"));
    }

    [Fact]
    public void Ninjas_and_kunai_take_the_lives_and_the_last_one_ends_the_game()
    {
        // A best score far above anything this short game can reach.
        PlayerPrefs.SetInt("Highscore", 1000);
        Load("SampleScene");
        Calm();
        Program.Wait(2.1f);
        // A kunai hit on the top life swaps it for its damaged twin; a second hit removes that one
        // too.
        Spawn(Kunai(), 2, -8.6f);
        Program.Wait(0.04f);
        Assert.Null(Tagged("life3"));
        Assert.NotNull(Tagged("life3D"));
        Spawn(Kunai(), 2, -8.6f);
        Program.Wait(0.04f);
        Assert.Null(Tagged("life3D"));
        // Ninjas placed lower take the next two lives; Replay shows only when the last one goes.
        Spawn(Ninja(), 2, -8.85f);
        Program.Wait(0.04f);
        Assert.Null(Tagged("life2"));
        Assert.False(Shown("Replay"));
        Spawn(Ninja(), 2, -9.2f);
        Program.Wait(0.04f);
        Assert.Null(Tagged("life1"));
        Assert.True(Shown("Replay"));
        Program.Wait(2);
        // The score stopped at 2 when the game ended, though two more seconds passed.
        Assert.Contains("Score : 2", Texts());
        // 2 does not beat 1000, so the best is kept; once the best is lowered to 1, one frame
        // later it becomes 2.
        Assert.Equal(1000, PlayerPrefs.GetInt("Highscore"));
        PlayerPrefs.SetInt("Highscore", 1);
        Program.Wait(Program.Frame);
        Assert.Equal(2, PlayerPrefs.GetInt("Highscore"));
    }

    [Fact]
    public void A_hard_game_over_keeps_its_own_best_score()
    {
        PlayerPrefs.SetInt("Highscore", 1000);
        PlayerPrefs.DeleteKey("Highscorehard");
        Load("hardScene");
        Program.Wait(1.1f);
        // Removing the lives directly ends the game as hits would.
        foreach (string life in new[] { "life1", "life2", "life3" }) Object.Destroy(Tagged(life));
        Program.Wait(Program.Frame * 2);
        Assert.True(Shown("Replay"));
        // 1.1 s of play scores 1, stored under the hard key while the easy best is untouched.
        Assert.Equal(1, PlayerPrefs.GetInt("Highscorehard"));
        Assert.Equal(1000, PlayerPrefs.GetInt("Highscore"));
    }

    [Fact]
    public void Easy_waves_come_in_their_order()
    {
        Load("SampleScene");
        float clock = 0;
        // Each window spans about three frames around a wave's time. The first ninja comes at
        // about 1.4 s, starting at y -2, then blue at 20 s from x -2.5, purple at 30, red at 45
        // and white at 60.
        Assert.InRange(Until(() => All<ninjamove>().Any(), ref clock), 1.38f, 1.44f);
        Assert.Equal(-2f, All<ninjamove>()[0].transform.position.y, 3);
        Assert.InRange(Until(() => All<BlueNinjaMove>().Any(), ref clock), 19.98f, 20.04f);
        Assert.Equal(-2.5f, All<BlueNinjaMove>()[0].transform.position.x, 3);
        Assert.InRange(Until(() => All<pNinjamove>().Any(), ref clock), 29.98f, 30.04f);
        Assert.InRange(Until(() => All<rNinjaMove>().Any(), ref clock), 44.98f, 45.04f);
        Assert.InRange(Until(() => All<whiteNinjaMove>().Any(), ref clock), 59.98f, 60.04f);
    }

    [Fact]
    public void Hard_waves_come_in_their_order()
    {
        Load("hardScene");
        float clock = 0;
        // Hard waves: blue at 4 s and a second blue at 7.5, then purple at 10, red at 15 and white
        // at 20.
        Assert.InRange(Until(() => All<BlueNinjaMove>().Any(), ref clock), 3.98f, 4.04f);
        Assert.InRange(Until(() => All<BlueNinjaMove>().Length > 1, ref clock), 7.48f, 7.54f);
        Assert.InRange(Until(() => All<HpurpleMove>().Any(), ref clock), 9.98f, 10.04f);
        Assert.InRange(Until(() => All<rNinjaMove>().Any(), ref clock), 14.98f, 15.04f);
        Assert.InRange(Until(() => All<Bninjamove>().Any(), ref clock), 19.98f, 20.04f);
    }

    [Fact]
    public void Each_mover_keeps_its_path()
    {
        Load("SampleScene");
        Calm();
        Program.Wait(Program.Frame);
        Transform straight = Spawn(Ninja(), 0.8f, -3).transform;
        Transform purple = Spawn(All<PurpleNinjaSpawner>()[0].pninja, 2.45f, -3).transform;
        Transform red = Spawn(All<RedNinjaSpawnPosition>()[0].rninja, 2.45f, -5).transform;
        Transform blue = Spawn(All<BlueNinjaSpawner>()[0].ninja, 2.6f, -4).transform;
        Transform kunai = Spawn(Kunai(), -1, -2).transform;
        // Five frames, so each fall over 0.1 s gives a speed. The plain ninja falls 0.25 (2.5 a
        // second, with x fixed), purple 0.2 while drifting left, red and blue 0.4, and the kunai
        // 0.45.
        Program.Wait(0.1f);
        Assert.Equal(0.8f, straight.position.x);
        Assert.Equal(-3.25f, straight.position.y, 3);
        Assert.Equal(-3.2f, purple.position.y, 3);
        Assert.InRange(purple.position.x, 2.1f, 2.4f);
        Assert.Equal(-5.4f, red.position.y, 3);
        Assert.Equal(-4.4f, blue.position.y, 3);
        Assert.Equal(-2.45f, kunai.position.y, 3);

        // Loading the hard scene replaces the easy one.
        Load("hardScene");
        Program.Wait(Program.Frame);
        Transform bounce = Spawn(All<HPurpleSpawn>()[0].pninja, -2.45f, -3).transform;
        Transform white = Spawn(All<HWhiteSpawn>()[0].ninja, 1, -3).transform;
        Program.Wait(0.1f);
        // The hard purple ninja falls 0.3 in 0.1 s and drifts right.
        Assert.Equal(-3.3f, bounce.position.y, 3);
        Assert.InRange(bounce.position.x, -2.4f, -2.1f);
        Program.Wait(2);
        // The hard white ninja keeps x at 1 for 2 s, then moves sideways and, near y -4.15, falls
        // again.
        Assert.Equal(1f, white.position.x);
        Program.Wait(0.2f);
        Assert.NotEqual(1f, white.position.x);
        Assert.InRange(white.position.y, -4.2f, -4.1f);
        float y = white.position.y;
        Program.Wait(0.1f);
        Assert.True(white.position.y < y);
    }

    [Fact]
    public void The_white_ninja_hides_and_comes_back_across_the_middle()
    {
        Load("SampleScene");
        Calm();
        Program.Wait(Program.Frame);
        Transform white = Spawn(All<WhiteNinjaSpawner>()[0].ninja, 1.5f, -4).transform;
        // Hidden and tagged Wenemy at 0.8 s, it is back as Enemy at 1.5 s on the other side of x
        // 0. It is then falling, and 2.4 s later it is over on the right again.
        Program.Wait(0.8f);
        Assert.Equal("Wenemy", white.tag);
        Program.Wait(0.7f);
        Assert.Equal("Enemy", white.tag);
        Assert.True(white.position.x < 0);
        float y = white.position.y;
        Program.Wait(0.1f);
        Assert.True(white.position.y < y);
        Program.Wait(2.3f);
        Assert.True(white.position.x > 0);
    }

    [Fact]
    public void Bonus_burgers_bring_back_lives_and_bombs_burst_into_stars()
    {
        Load("SampleScene");
        Calm();
        // Only the bonus spawner is switched back on.
        All<bonusSpawner>()[0].enabled = true;
        Program.Wait(Program.Frame);
        Assert.Single(All<chaos>());
        Assert.Empty(All<extralife>());
        GameObject burger = All<bonusSpawner>()[0].burger, bomb = All<bonusSpawner>()[0].bomb;
        // The chaos object found is switched off before the test places its own bomb.
        All<chaos>()[0].gameObject.SetActive(false);

        Spawn(burger, 0, -8.2f);
        // A burger taken while all lives are in place changes nothing, and no extralife stays.
        Program.Wait(0.06f);
        Assert.Empty(All<extralife>());
        Assert.Single(All<life3col>());
        Object.Destroy(Tagged("life3"));
        Program.Wait(Program.Frame);
        Spawn(burger, 0, -8.2f);
        Program.Wait(0.06f);
        // With life3 gone, the burger brings it back at y -8.9.
        Assert.Equal(-8.9f, Tagged("life3").transform.position.y, 3);
        Object.Destroy(Tagged("life3"));
        Object.Destroy(Tagged("life2"));
        Program.Wait(Program.Frame);
        Spawn(burger, 0, -8.2f);
        Program.Wait(0.06f);
        // With the top two lives gone, it restores only life2, at y -9.25.
        Assert.Null(Tagged("life3"));
        Assert.Equal(-9.25f, Tagged("life2").transform.position.y, 3);

        Spawn(bomb, 0, -8.2f);
        GameObject ninja = Spawn(Ninja(), 0, -6.7f);
        Program.Wait(0.3f);
        Assert.DoesNotContain(ninja, All<GameObject>());
        // Eight stars go out, one in each direction: the signs of x and of the height above -8.2
        // make 3 × 3 pairs, less the centre.
        Assert.Equal(8, All<bkills>().Select(s => (Math.Sign(s.transform.position.x), Math.Sign(s.transform.position.y + 8.2f))).Distinct().Count());
        Program.Wait(2);
        // Two seconds later no star is left.
        Assert.Empty(All<bkills>());
    }

    [Fact]
    public void A_collision_object_and_the_floor_remove_ninjas()
    {
        Load("SampleScene");
        Calm();
        Program.Wait(Program.Frame);
        GameObject blade = new GameObject("blade");
        blade.transform.position = new Vector3(2, -4, 0);
        // A default 1 by 1 box and no body; the ninja's body is what lets the pair touch.
        blade.AddComponent<BoxCollider2D>();
        blade.AddComponent<collision>();
        GameObject ninja = Spawn(Ninja(), 2, -4);
        GameObject low = Spawn(Ninja(), -2, -10.8f);
        GameObject kunai = Spawn(Kunai(), 1, -10.8f);
        Program.Wait(0.04f);
        GameObject[] left = All<GameObject>();
        Assert.DoesNotContain(blade, left);
        Assert.DoesNotContain(ninja, left);
        Assert.DoesNotContain(low, left);
        // The floor box, 10 by 1 at y -11, overlaps the low kunai as well (0.2 apart in y, under
        // 0.75), yet only the ninja is removed.
        Assert.Contains(kunai, left);
    }

    [Fact]
    public void Sakura_petals_drift_across_and_go()
    {
        Load("SampleScene");
        float clock = 0;
        // The first petals come after about 0.2 s, six at once, at heights between -8.4 and -2.2.
        Assert.InRange(Until(() => All<sakura>().Any(), ref clock), 0.18f, 0.24f);
        sakura[] petals = All<sakura>();
        Assert.Equal(6, petals.Length);
        Assert.All(petals, p => Assert.InRange(p.transform.position.y, -8.4f, -2.2f));
        Vector3 start = petals[0].transform.position;
        Assert.Equal(-3.5f, start.x, 3);
        Program.Wait(Program.Frame);
        // One frame moves a petal 0.1 right and 0.065 up, which is 5 and 3.25 units a second.
        Assert.Equal(-3.4f, petals[0].transform.position.x, 3);
        Assert.Equal(start.y + 0.065f, petals[0].transform.position.y, 3);
        Program.Wait(2);
        Assert.All(petals, p => Assert.DoesNotContain(p, All<sakura>()));
        // Two seconds on, the first six are gone and any later petal is still at x 5.1 or less.
        Assert.All(All<sakura>(), p => Assert.True(p.transform.position.x <= 5.1f));
    }

    [Fact]
    public void Effects_end_turn_and_move_as_they_say()
    {
        Load("SampleScene");
        Calm();
        Program.Wait(Program.Frame);
        kill hit = All<ShurikenSpawner>()[0].shuriken.GetComponent<kill>();
        GameObject blast = Spawn(hit.explosion, 0, -3);
        // The one-second explosion is still there at 0.9 s and gone by 1.6 s.
        Program.Wait(0.9f);
        Assert.Contains(blast, All<GameObject>());
        Program.Wait(0.7f);
        Assert.DoesNotContain(blast, All<GameObject>());
        // Set on the prefab, the flag is copied into the next copy, which is then only switched
        // off.
        hit.explosion.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
        blast = Spawn(hit.explosion, 0, -3);
        Program.Wait(1.6f);
        Assert.False(blast.activeSelf);

        GameObject spark = Spawn(hit.kunaiexplosion, 0, -3);
        CFX_Demo_Translate drift = spark.AddComponent<CFX_Demo_Translate>();
        drift.axis = Vector3.up;
        Program.Wait(0.1f);
        // After 0.1 s the drifting spark is about 3 units from where it started.
        Assert.Equal(3f, (spark.transform.position - new Vector3(0, -3, 0)).magnitude, 1);
        Program.Wait(2.3f);
        // The spark is alive at 2.4 s and stopped by 2.6 s, with the drift turned off, and it is
        // removed 0.6 s later.
        Assert.True(spark.GetComponent<ParticleSystem>().IsAlive(true));
        Program.Wait(0.2f);
        Assert.False(spark.GetComponent<ParticleSystem>().IsAlive(true));
        Assert.False(drift.enabled);
        Program.Wait(0.6f);
        Assert.DoesNotContain(spark, All<GameObject>());

        GameObject spinner = new GameObject("spinner");
        spinner.AddComponent<CFX_AutoRotate>().rotation = new Vector3(0, 0, 90);
        GameObject turned = new GameObject("turned");
        turned.AddComponent<CFX_Demo_RandomDir>();
        GameObject falling = new GameObject("falling");
        falling.AddComponent<CFX_Demo_RandomDirectionTranslate>().gravity = true;
        GameObject orbit = new GameObject("orbit");
        orbit.transform.position = new Vector3(0, 0, -10);
        orbit.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = new GameObject("center").transform;
        Program.Wait(1);
        // 90 degrees a second about z for 1 s turns up, (0, 1, 0), into (-1, 0, 0).
        Vector3 up = spinner.transform.rotation * Vector3.up;
        Assert.Equal(-1f, up.x, 2);
        // The random turn keeps up as it was and forward level, so it only turns about y.
        Assert.Equal(1f, (turned.transform.rotation * Vector3.up).y, 3);
        Assert.Equal(0f, (turned.transform.rotation * Vector3.forward).y, 3);
        // With gravity it falls about 9.81 in one second; its depth stays between 0 and 30.
        Assert.Equal(-9.81f, falling.transform.position.y, 1);
        Assert.InRange(falling.transform.position.z, 0f, 30f);
        // The orbit keeps its distance of 10 from the centre and ends at x -5.
        Assert.Equal(-5f, orbit.transform.position.x, 1);
        Assert.Equal(10f, orbit.transform.position.magnitude, 2);
    }

    [Fact]
    public void The_camera_fits_the_screen()
    {
        Load("menuScene");
        Program.Wait(Program.Frame);
        Camera camera = All<Camera>()[0];
        // 854 / 160 = 5.3375 for the 480 by 854 screen.
        Assert.Equal(480f * 854 / 480 / 160, camera.orthographicSize, 3);
        Screen.width = 1920;
        Screen.height = 1080;
        Program.Wait(Program.Frame);
        // At 1920 by 1080, the horizontal view worked out from fieldOfView and the aspect must be
        // 60 degrees.
        float across = 2 * Mathf.Atan(Mathf.Tan(camera.fieldOfView * Mathf.Deg2Rad / 2) * camera.aspect) * Mathf.Rad2Deg;
        Assert.Equal(60f, across, 2);
    }

    [Fact]
    public void Save_data_is_made_loaded_and_reset()
    {
        PlayerPrefs.DeleteKey("save");
        // With no save and no instance, the first menu load writes a save with highscore 0.
        SaveManager.Instance = null;
        Load("menuScene");
        Assert.Contains("<highscore>0</highscore>", PlayerPrefs.GetString("save"));
        SaveManager save = SaveManager.Instance;
        int kept = All<SaveManager>().Length;
        PlayerPrefs.SetString("save", new SaveState { highscore = 5 }.Serialize());
        // Loading the menu again leaves the number of SaveManagers as it was.
        Load("menuScene");
        Program.Wait(Program.Frame);
        Assert.Equal(kept, All<SaveManager>().Length);
        // Load reads back the save written above, and ResetSave deletes the key.
        save.Load();
        Assert.Equal(5, save.state.highscore);
        save.ResetSave();
        Assert.False(PlayerPrefs.HasKey("save"));
    }
}
