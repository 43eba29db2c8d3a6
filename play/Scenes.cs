// The host's part: the three scenes that uiManager loads, built from the real scripts and wired as
// the inspector would. No scene or prefab files and no art: every object is a named, blank GameObject.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Shared by the builders: Frame fills these with new objects on each game-scene load, and Easy
    /// and Hard read them afterwards, so Frame has to run first.
    /// </summary>
    static GameObject explosion, kunaiexplosion, kunai, shuriken, life3, life2, life1;

    public static void Register()
    {
        // The keys are the names that LoadScene accepts; each builder runs when that load is
        // carried out.
        SceneManager.scenes["menuScene"] = Menu;
        SceneManager.scenes["SampleScene"] = Easy;
        SceneManager.scenes["hardScene"] = Hard;
    }

    static void Menu()
    {
        Camera();
        highscore board = Place("highscore", 0, 0).AddComponent<highscore>();
        board.hsText = Label("HighscoreEasy");
        board.hhsText = Label("HighscoreHard");
        uiManager ui = Place("uiManager", 0, 0).AddComponent<uiManager>();
        // Disabled only after AddComponent, which has already sent it Awake and OnEnable; the two
        // buttons below still call its methods directly.
        ui.enabled = false;
        // Press names the button, and that name is what Program.Click and the report look for.
        Press("Play", ui.Play);
        Press("Hard", ui.Hard);
        Place("SaveManager", 0, 0).AddComponent<SaveManager>();
    }

    static void Easy()
    {
        // Called first, because the shuriken, kunai, life and explosion fields used below are set
        // by Frame.
        uiManager ui = Frame();
        // At y -8.2, the height where the tests find a resting shuriken.
        ShurikenSpawner shurikens = Place("ShurikenSpawner", 0, -8.2f).AddComponent<ShurikenSpawner>();
        shurikens.shuriken = shuriken;
        shurikens.ui = ui;
        lifeSpawner lives = Place("lifeSpawner", 0, -9.25f).AddComponent<lifeSpawner>();
        lives.life3 = life3;
        lives.life2 = life2;
        lives.life1 = life1;
        lives.ui = ui;
        // Each spawner gets a prefab body tagged Enemy that carries the mover for its colour; the
        // red one also carries a kunai launcher.
        Place("NinjaSpawner", 0, 0).AddComponent<NinjaSpawner>().ninja = Ninja<ninjamove>("ninja");
        Place("PurpleNinjaSpawner", 0, 0).AddComponent<PurpleNinjaSpawner>().pninja = Ninja<pNinjamove>("pninja");
        Place("RedNinjaSpawnPosition", 0, -1).AddComponent<RedNinjaSpawnPosition>().rninja = RedNinja();
        Place("WhiteNinjaSpawner", 0, 0).AddComponent<WhiteNinjaSpawner>().ninja = WhiteNinja<whiteNinjaMove>();
        Place("BlueNinjaSpawner", 0, 0).AddComponent<BlueNinjaSpawner>().ninja = Ninja<BlueNinjaMove>("bninja");

        bonusSpawner bonus = Place("bonusSpawner", 0, 0).AddComponent<bonusSpawner>();
        bonus.burger = Box(Engine.Prefab("burger"), 0.5f, 0.5f);
        // The burger's extralife is given only the top two lives, life3 and life2.
        extralife extra = bonus.burger.AddComponent<extralife>();
        extra.life3 = life3;
        extra.life2 = life2;
        bonus.bomb = Box(Engine.Prefab("bomb"), 0.5f, 0.5f);
        chaos burst = bonus.bomb.AddComponent<chaos>();
        burst.explosion = explosion;
        // Stars one to eight are named star1 to star8, and each has its own mover and a bkills hit
        // that shares the scene's two explosions.
        burst.shuriken1 = Star<sdeplacement1>(1);
        burst.shuriken2 = Star<sdeplacement2>(2);
        burst.shuriken3 = Star<sdeplacement3>(3);
        burst.shuriken4 = Star<sdeplacement4>(4);
        burst.shuriken5 = Star<sdeplacement5>(5);
        burst.shuriken6 = Star<sdeplacement6>(6);
        burst.shuriken7 = Star<sdeplacement7>(7);
        burst.shuriken8 = Star<sdeplacement8>(8);

        GameObject petal = Engine.Prefab("petal");
        petal.AddComponent<sakura>();
        // Petals start from x -3.5, the value the sakura test checks.
        Place("sakuraSpawner", -3.5f, 0).AddComponent<sakuraSpawner>().sakura = petal;
    }

    static void Hard()
    {
        uiManager ui = Frame();
        HShurikenSpawner shurikens = Place("HShurikenSpawner", 0, -8.2f).AddComponent<HShurikenSpawner>();
        shurikens.shuriken = shuriken;
        shurikens.ui = ui;
        // A blank object known only by its tag; the hard-mode test expects it gone once the
        // shurikens run out.
        Place("limit", 0, 0).tag = "limit";
        // Borders just off the field, top and sides: a shuriken that misses runs into one.
        Box(Place("top border", 0, 6), 20, 10).AddComponent<borderkill>().ui = ui;
        // Boxes touch when their centres are closer than half their summed sizes. A 0.5 wide
        // shuriken therefore reaches this box once its x is below -2.75 (8 minus 5.25), and
        // reaches the right one above 2.75.
        Box(Place("left border", -8, -5), 10, 40).AddComponent<borderkill>().ui = ui;
        Box(Place("right border", 8, -5), 10, 40).AddComponent<borderkill>().ui = ui;
        Place("HBlueSpawn", 0, 0).AddComponent<HBlueSpawn>().ninja = Ninja<BlueNinjaMove>("bninja");
        Place("HPurpleSpawn", 0, 0).AddComponent<HPurpleSpawn>().pninja = Ninja<HpurpleMove>("pninja");
        Place("HRedSpawn", 0, -1).AddComponent<HRedSpawn>().rninja = RedNinja();
        Place("HWhiteSpawn", 0, 0).AddComponent<HWhiteSpawn>().ninja = WhiteNinja<Bninjamove>();
        hardLifeSpawner lives = Place("hardLifeSpawner", 0, -9.25f).AddComponent<hardLifeSpawner>();
        lives.life3 = life3;
        lives.life2 = life2;
        lives.life1 = life1;
        lives.ui = ui;
    }

    // What both game scenes hold: camera, texts and buttons, the floor, and the shuriken, kunai,
    // lives and explosions that their scripts make.
    static uiManager Frame()
    {
        Camera();
        uiManager ui = Place("uiManager", 0, 0).AddComponent<uiManager>();
        ui.scoreText = Label("Score");
        ui.shurikenText = Label("Shuriken");
        Press("Pause", ui.Pause);
        // One button serves both replay fields.
        ui.Replaygame = ui.Hardreplaygame = Press("Replay", ui.Replay);
        // Hidden from the start: an inactive object is not found, so Click and the report skip it
        // until a script shows it.
        ui.Replaygame.gameObject.SetActive(false);

        // Plays once for one second, then removes itself; the effects test sees it still there at
        // 0.9 s and gone by 1.6 s.
        explosion = Engine.Prefab("explosion");
        explosion.AddComponent<ParticleSystem>().loop = false;
        explosion.GetComponent<ParticleSystem>().duration = 1f;
        explosion.AddComponent<CFX_AutoDestructShuriken>();
        // Loops, so it lasts until CFX_AutoStopLoopedEffect stops it.
        kunaiexplosion = Engine.Prefab("kunaiexplosion");
        kunaiexplosion.AddComponent<ParticleSystem>();
        kunaiexplosion.AddComponent<CFX_AutoStopLoopedEffect>();
        kunaiexplosion.AddComponent<CFX_AutoDestructShuriken>();

        // The shuriken is tagged Player and the kunai Kenemy; both get 0.5 boxes and bodies so
        // they register touches.
        shuriken = Body("shuriken", "Player");
        shuriken.AddComponent<lancer>();
        kill hit = shuriken.AddComponent<kill>();
        hit.explosion = explosion;
        hit.kunaiexplosion = kunaiexplosion;
        kunai = Body("kunai", "Kenemy");
        kunai.AddComponent<kunailaunch>();

        // Each life is a pair: the whole one holds its damaged twin, whose name ends in D, and
        // both share the scene's explosions. Only the whole object goes into the static field that
        // the spawners read.
        life3col whole3 = Life<life3col>("life3");
        life3Dcol damaged3 = Life<life3Dcol>("life3D");
        whole3.life3D = damaged3.gameObject;
        whole3.explosion = damaged3.explosion = explosion;
        whole3.kunaiexplosion = damaged3.kunaiexplosion = kunaiexplosion;
        life3 = whole3.gameObject;
        life2col whole2 = Life<life2col>("life2");
        life2Dcol damaged2 = Life<life2Dcol>("life2D");
        whole2.life2D = damaged2.gameObject;
        whole2.explosion = damaged2.explosion = explosion;
        whole2.kunaiexplosion = damaged2.kunaiexplosion = kunaiexplosion;
        life2 = whole2.gameObject;
        life1col whole1 = Life<life1col>("life1");
        life1Dcol damaged1 = Life<life1Dcol>("life1D");
        whole1.life1D = damaged1.gameObject;
        whole1.explosion = damaged1.explosion = explosion;
        whole1.kunaiexplosion = damaged1.kunaiexplosion = kunaiexplosion;
        life1 = whole1.gameObject;

        // A 10 by 1 box at y -11 under the field, where NinjaDestroyer removes ninjas that reach
        // it.
        Box(Place("floor", 0, -11), 10, 1).AddComponent<NinjaDestroyer>();
        return ui;
    }

    static void Camera()
    {
        // Tagged MainCamera so scripts can find it by tag; fixcam sizes it to the screen, as the
        // camera test checks.
        GameObject camera = Place("Main Camera", 0, -5.5f);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<fixcam>();
    }

    /// <summary>
    /// The GameObject constructor adds the object to the scene, so every helper below puts its
    /// result straight into play.
    /// </summary>
    static GameObject Place(string name, float x, float y)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>
    /// Unplaced, and its text stays empty until a script writes it.
    /// </summary>
    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static Button Press(string name, System.Action click)
    {
        Button button = new GameObject(name).AddComponent<Button>();
        button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// Adds the collider to the given object and returns that same object so calls can be chained.
    /// </summary>
    static GameObject Box(GameObject g, float width, float height)
    {
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return g;
    }

    /// <summary>
    /// A body needs the Rigidbody2D: the overlap test ignores a pair of boxes when neither has one.
    /// </summary>
    static GameObject Body(string name, string tag)
    {
        GameObject g = Box(Engine.Prefab(name), 0.5f, 0.5f);
        g.tag = tag;
        g.AddComponent<Rigidbody2D>();
        return g;
    }

    /// <summary>
    /// Tagged with its own name, with a 6 by 0.3 box and no body, so it is only touched by objects
    /// that have a body.
    /// </summary>
    static T Life<T>(string tag) where T : MonoBehaviour, new()
    {
        GameObject g = Box(Engine.Prefab(tag), 6, 0.3f);
        g.tag = tag;
        return g.AddComponent<T>();
    }

    static GameObject Ninja<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject ninja = Body(name, "Enemy");
        ninja.AddComponent<T>();
        return ninja;
    }

    /// <summary>
    /// The kunai prefab hangs on the red ninja's kunaiSpawnPosition, which is where the tests read
    /// it from.
    /// </summary>
    static GameObject RedNinja()
    {
        GameObject ninja = Ninja<rNinjaMove>("rninja");
        ninja.AddComponent<kunaiSpawnPosition>().kunai = kunai;
        return ninja;
    }

    /// <summary>
    /// Walk is added first and so is the entry state; it has no next state, so it lasts until Play.
    /// Once Teleport plays, the chain takes 0.5 + 0.5 + 0.25 = 1.25 s to get back to Walk.
    /// </summary>
    static GameObject WhiteNinja<T>() where T : MonoBehaviour, new()
    {
        GameObject ninja = Ninja<T>("wninja");
        Animator animator = ninja.AddComponent<Animator>();
        animator.AddState("WhiteNinjaWalk");
        animator.AddState("WhiteNinjaTeleport", 0.5f, "whiteNinjainvisible");
        animator.AddState("whiteNinjainvisible", 0.5f, "whiteNinjaTransition");
        animator.AddState("whiteNinjaTransition", 0.25f, "WhiteNinjaWalk");
        return ninja;
    }

    static GameObject Star<T>(int number) where T : MonoBehaviour, new()
    {
        GameObject star = Box(Engine.Prefab("star" + number), 0.5f, 0.5f);
        // Tagged bonuskill, unlike the Player tag of the thrown shuriken.
        star.tag = "bonuskill";
        star.AddComponent<T>();
        bkills hit = star.AddComponent<bkills>();
        hit.explosion = explosion;
        hit.kunaiexplosion = kunaiexplosion;
        return star;
    }
}
