using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        SceneManager.LoadScene("SampleScene");
        Time.deltaTime = 0.25f;
    }

    static T Make<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();
    static void Send(Component script, string message, object value = null) => script.gameObject.SendMessage(message, value);
    static void Step(Component script)
    {
        Send(script, "Update");
        Send(script, "FixedUpdate");
    }
    static void Touch(Component body, string tag) => Send(body, "OnCollisionEnter", new Collision { gameObject = new() { tag = tag } });

    static T Set<T>(T script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
        return script;
    }

    /// <summary>
    /// jumpSpeed is forced to 4, and Start is sent only once the Rigidbody and Animator are on the
    /// object.
    /// </summary>
    static Karakterhareket Player()
    {
        Karakterhareket player = Set(Make<Karakterhareket>("Player"), "jumpSpeed", 4f);
        player.gameObject.AddComponent<Rigidbody>();
        player.gameObject.AddComponent<Animator>();
        Send(player, "Start");
        return player;
    }

    [Fact]
    public void MenuLoadsScenesAndQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        AnaMenu menu = Make<AnaMenu>();
        menu.OynaButon();
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);
        menu.GeriButon();
        menu.CıkButon();
        Assert.True(quit && SceneManager.GetActiveScene().name == "Menu");
    }

    [Fact]
    public void PlayerRunsAlongItsFacingAndJumpsOnceUntilItTouchesGround()
    {
        Karakterhareket player = Player();
        Animator animator = player.GetComponent<Animator>();
        player.transform.Rotate(Vector3.up, 90);
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        Input.buttonsDown.Add("Jump");
        // Jump is down for this one Update only and then cleared, modelling a single press; the
        // run and jump flags are then expected together.
        Send(player, "Update");
        Input.buttonsDown.Clear();
        Step(player);
        Assert.True(animator.GetBool("run") && animator.GetBool("jump"));
        Input.axes["Vertical"] = 0;
        // A second press while still airborne, before the touch with a sola-tagged object that the
        // test name treats as ground.
        Input.buttonsDown.Add("Jump");
        Step(player);
        Touch(player, "sola");
        Step(player);
        Assert.False(animator.GetBool("run"));
        Assert.True(player.transform.position == new Vector3(0.0883883f, 0, -0.3383883f));
        Assert.True(player.GetComponent<Rigidbody>().velocity == new Vector3(-15, 2, 0));
    }

    [Fact]
    public void ReadoutShowsTheRoundedDistanceToTheWall()
    {
        Text text = Make<Text>();
        Set(Set(text.gameObject.AddComponent<Arrangement>(), "wallTrans", new GameObject().transform), "mesafe", text);
        // The wall transform sits at the origin, so 12.6 units away should read 13m after
        // rounding.
        text.transform.position = new(0, 0, 12.6f);
        Send(text, "Update");
        Assert.Equal("13m", text.text);
    }

    /// <summary>
    /// Loading the scene after building the template and spawner empties the object list, so only
    /// the copies made by the spawner's Start are found.
    /// </summary>
    static Pursuit[] Spawn(Transform wall)
    {
        GameObject prefab = new() { tag = "Opponent" };
        prefab.AddComponent<NavMeshAgent>();
        prefab.AddComponent<Animator>();
        Set(prefab.AddComponent<Pursuit>(), "wall", wall);
        Competitors spawner = Set(Make<Competitors>(), "competitorPrefab", prefab);
        SceneManager.LoadScene("SampleScene");
        Send(spawner, "Start");
        return Object.FindObjectsOfType<Pursuit>();
    }

    [Fact]
    public void RivalsSpawnInTheStartStripTwoToEightRolledOnce()
    {
        // 500 spawns must reach both 2 and 8; an even spread over 2..8 averages 5.
        int[] counts = Enumerable.Range(0, 500).Select(_ => Spawn(null).Length).ToArray();
        Assert.True(counts.Min() == 2 && counts.Max() == 8 && counts.Average() > 4.5);
        Vector3 p = Spawn(null)[0].transform.position;
        Assert.True(p.x >= -0.4f && p.x <= 0.4f && p.y == 0.209f && p.z >= 2.95f && p.z <= 3.2f);
    }

    [Fact]
    public void RivalsChaseTheWallFromTheFirstWAndSlowInsideRotatingSlow()
    {
        Transform wall = new GameObject().transform;
        wall.position = new(0, 0, 20);
        Pursuit rival = Spawn(wall)[0];
        NavMeshAgent agent = rival.GetComponent<NavMeshAgent>();
        Send(rival, "Start");
        Send(rival, "Update");
        Assert.True(agent.destination == new Vector3());
        Input.keys.Add(KeyCode.W);
        Send(rival, "Update");
        Input.keys.Clear();
        Send(rival, "OnTriggerEnter", Make<Collider>("RotatingSlow"));
        Assert.True(agent.destination == wall.position && agent.speed == 0.15f && rival.GetComponent<Animator>().GetBool("run"));
    }

    [Fact]
    public void FinishShowsWinForThePlayerAndLoseForARivalAndPauses()
    {
        GameObject win = new(), lose = new();
        FinalWall wall = Set(Set(Make<FinalWall>(), "kazandinizPanel", win), "KaybettinizPanel", lose);
        Send(wall, "Start");
        Karakterhareket player = Player();
        // The collider sits on the Player-tagged object; Hareket must then be false.
        Send(wall, "OnTriggerEnter", player.gameObject.AddComponent<Collider>());
        Assert.True(Time.timeScale == 0 && win.activeSelf && !lose.activeSelf && !player.Hareket);
        Time.timeScale = 1;
        Send(wall, "OnTriggerEnter", Make<Collider>("Opponent"));
        Assert.True(Time.timeScale == 0 && lose.activeSelf);
    }

    [Fact]
    public void RespawnOnlyOnTouchingYavaslatma()
    {
        Respawn body = Set(Make<Respawn>(), "respawn", new GameObject().transform);
        body.transform.position = new(5, 0, 9);
        // The respawn target is a new transform at the origin; only the Yavaslatma tag should move
        // the body there.
        Touch(body, "Platform");
        Assert.Equal(5, body.transform.position.x);
        Touch(body, "Yavaslatma");
        Assert.True(body.transform.position == new Vector3());
    }

    [Theory]
    [InlineData("RotatorSag", "sola", 1)]
    [InlineData("saga", "saga", -1)]
    public void SpinnerTurnsAboutYAndPlatformAboutZOneWayForTheirTag(string spinnerTag, string platformTag, float x)
    {
        Rotator spinner = Set(Make<Rotator>(spinnerTag), "speed", 360f);
        RotatingPlatform platform = Set(Make<RotatingPlatform>(platformTag), "speed", 360f);
        // One step is 360 × 0.25 s = 90 degrees. Forward turned +90 about Y and down turned +90
        // about Z both land on (1, 0, 0); a −90 turn gives (−1, 0, 0).
        Step(spinner);
        Step(platform);
        Assert.True(spinner.transform.TransformDirection(Vector3.forward) == new Vector3(x, 0, 0));
        Assert.True(platform.transform.TransformDirection(Vector3.down) == new Vector3(x, 0, 0));
    }

    [Fact]
    public void HalfDonutSwingsRotationXAroundItsStart()
    {
        HalfDonut donut = Set(Make<HalfDonut>(), "direction", -1f);
        donut.transform.rotation = new(0.1f, 0, 0, 1);
        Time.time = 0.5f;
        Send(donut, "Start");
        Send(donut, "Update");
        // Expected x is 0.1 − 1.2 × sin 1 ≈ 0.1 − 1.0098 = −0.9098, compared to 5 decimal places.
        Assert.Equal(0.1f - 1.2f * Mathf.Sin(1), donut.transform.rotation.x, 5);
    }

    [Fact]
    public void SlidingObstacleShuttlesBetweenItsStartAndStart2()
    {
        HorizontalObstacle obstacle = Set(Set(Make<HorizontalObstacle>(), "speed", 1f), "start2", new Vector3(1, 0, 0));
        Send(obstacle, "Start");
        // x is read after each step. It starts at 0, moves 0.25 per step (speed 1 × 0.25 s), and
        // turns at start2's 1 and again at 0.
        float[] path = Enumerable.Range(0, 10).Select(_ =>
        {
            Step(obstacle);
            return obstacle.transform.position.x;
        }).ToArray();
        Assert.Equal(new[] { 0, 0.25f, 0.5f, 0.75f, 1, 0.75f, 0.5f, 0.25f, 0, 0.25f }, path);
    }

    [Fact]
    public void DrawingAddsHitPointsWhileFire1IsHeldAndFire2Clears()
    {
        LineRenderer line = Make<LineRenderer>("MainCamera");
        line.gameObject.AddComponent<Camera>();
        line.gameObject.AddComponent<Drawing>();
        line.transform.position = new(0, 0, -10);
        Make<Collider>().transform.localScale = new(12, 12, 2);
        Screen.width = 200;
        Screen.height = 100;
        Send(line, "Start");
        Input.buttons.Add("Fire1");
        // With orthographicSize 5 on a 200×100 screen, (150, 75) maps to up (0.75×2−1)×5 = 2.5 and
        // right 2.5×2 = 5. The ray leaves (5, 2.5, −10) along +z and meets the box of half-depth 1
        // after 9 units, at (5, 2.5, −1).
        Input.mousePosition = new(150, 75, 0);
        Step(line);
        Input.buttonsDown.Add("Fire2");
        Send(line, "Update");
        Input.buttonsDown.Clear();
        Step(line);
        Assert.Equal(0, line.positionCount);
        Step(line);
        // At (0, 0) the ray starts at x −10, y −5, outside the box's half-width 6, so it misses
        // and the one stored point must remain.
        Input.mousePosition = new();
        Step(line);
        Assert.True(line.positionCount == 1 && line.GetPosition(0) == new Vector3(5, 2.5f, -1));
    }

    [Fact]
    public void ScreenWideSpriteStretchesOnlyItsWidth()
    {
        Make<Camera>("MainCamera");
        TamEkran sprite = Make<TamEkran>();
        sprite.gameObject.AddComponent<SpriteRenderer>().size = new() { x = 2 };
        Screen.height = 1080;
        Screen.width = 1920;
        Send(sprite, "Start");
        // Expected x is the view width 2 × 5 × 1920/1080 ≈ 17.78 over the sprite width 2, about
        // 8.89, with y 1 and z 0.
        Assert.True(sprite.transform.localScale == new Vector3(5 * 2 / 1080f * 1920 / 2, 1, 0));
    }
}
