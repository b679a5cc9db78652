using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

AnaMenu menu = new GameObject().AddComponent<AnaMenu>();
menu.OynaButon();
// Set before any Start runs, so screen-based setup sees 1920×1080.
Screen.width = 1920;
Screen.height = 1080;
GameObject camera = Place("MainCamera", 0, 10, 4.5f);
camera.transform.Rotate(Vector3.right, 90);
camera.AddComponent<Camera>();
LineRenderer line = camera.AddComponent<LineRenderer>();
camera.AddComponent<Drawing>();
GameObject background = new();
background.AddComponent<SpriteRenderer>().size = new() { x = 1 };
background.AddComponent<TamEkran>();
GameObject ground = Place("Platform", 0, -0.5f, 4);
ground.transform.localScale = new(4, 1, 10);
ground.AddComponent<Collider>();
GameObject wall = Place("Untagged", 0, 0.209f, 6), win = new(), lose = new();
wall.AddComponent<Collider>();
Set(Set(wall.AddComponent<FinalWall>(), "kazandinizPanel", win), "KaybettinizPanel", lose);
GameObject player = Place("Player", 0, 0.209f, 2.5f);
player.AddComponent<Rigidbody>();
player.AddComponent<Animator>();
player.AddComponent<Collider>();
player.AddComponent<Karakterhareket>();
Set(player.AddComponent<Respawn>(), "respawn", new GameObject().transform);
Text readout = player.AddComponent<Text>();
Set(Set(player.AddComponent<Arrangement>(), "wallTrans", wall.transform), "mesafe", readout);
GameObject rival = new() { tag = "Opponent" };
rival.AddComponent<NavMeshAgent>();
rival.AddComponent<Animator>();
rival.AddComponent<Collider>();
Set(rival.AddComponent<Pursuit>(), "wall", wall.transform);
Set(new GameObject().AddComponent<Competitors>(), "competitorPrefab", rival);
Place("RotatorSag", 3, 0, 3).AddComponent<Rotator>();
Place("saga", -3, 0, 3).AddComponent<RotatingPlatform>();
Place("Untagged", 3, 0, 5).AddComponent<HalfDonut>();
Set(Set(Place("Untagged", -3, 0, 5).AddComponent<HorizontalObstacle>(), "speed", 1f), "start2", new Vector3(-5, 0, 5));

// Start goes first to the built course, then to objects those Starts created, such as spawned
// rivals, so the new objects also get a Start.
GameObject[] course = Scene();
Array.ForEach(course, o => o.SendMessage("Start"));
Array.ForEach(Scene().Except(course).ToArray(), o => o.SendMessage("Start"));
Console.WriteLine($"Scene: {SceneManager.GetActiveScene().name}; rivals: {Scene().Count(o => o.tag == "Opponent")}");
Input.axes["Vertical"] = 1;
Input.keys.Add(KeyCode.W);
Input.buttons.Add("Fire1");
Input.mousePosition = new(960, 540, 0);
Time.deltaTime = 0.02f;
// Stops once game time freezes or after 5000 frames, which at 0.02 s per frame is 100 s of game
// time.
for (int frame = 1; Time.timeScale > 0 && frame <= 5000; frame++)
{
    Time.time += Time.deltaTime;
    foreach (GameObject o in Scene())
    {
        o.SendMessage("Update");
        o.SendMessage("FixedUpdate");
        if (o.GetComponent<NavMeshAgent>() is NavMeshAgent agent)
        {
            o.transform.position = Vector3.MoveTowards(o.transform.position, agent.destination, agent.speed * Time.deltaTime);
        }
        // Stands in for trigger physics: anything but the wall within 0.3 units fires the wall's
        // trigger, on every frame it stays that close.
        if (o != wall && Vector3.Distance(o.transform.position, wall.transform.position) < 0.3f)
        {
            wall.SendMessage("OnTriggerEnter", o.GetComponent<Collider>());
        }
    }
    if (frame % 50 == 0)
    {
        Console.WriteLine($"{readout.text} to the wall; line points: {line.positionCount}");
    }
}
Console.WriteLine(win.activeSelf ? "Win panel" : lose.activeSelf ? "Lose panel" : "No panel");
// Subscribed before the quit button runs, so raising the event prints.
Application.quitting += () => Console.WriteLine("Quit");
menu.GeriButon();
Console.WriteLine($"Scene: {SceneManager.GetActiveScene().name}");
menu.CıkButon();

// Leaves out the rival template so it never gets Start, Update or trigger checks.
GameObject[] Scene() => UnityEngine.Object.FindObjectsOfType<GameObject>().Where(o => o != rival).ToArray();

static GameObject Place(string tag, float x, float y, float z)
{
    GameObject placed = new() { tag = tag };
    placed.transform.position = new(x, y, z);
    return placed;
}

static T Set<T>(T script, string field, object value)
{
    // Finds only non-public instance fields; a wrong name makes GetField return null and the call
    // throw.
    script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    return script;
}
