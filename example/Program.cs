// The engine's part: builds the scene, runs frames, hands the scripts input and collisions.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static Hero hero;
    static Collider2D limits;

    public static void Main(string[] args)
    {
        // SceneManager.LoadScene calls this delegate, so a scene reload runs Build again.
        SceneManager.build = Build;
        Build();
        // TakeWhile checks the quit flag before each argument, so arguments after the one that
        // quits are never played.
        foreach (var arg in args.TakeWhile(_ => !Application.quit)) Play(arg);
    }

    static void Build()
    {
        // Components add themselves to Component.all when constructed, so these lists are emptied
        // first; otherwise Send would still reach the old scene's scripts.
        Object.made.Clear();
        Component.all.Clear();
        MonoBehaviour.routines.Clear();
        limits = new() { gameObject = new() };
        hero = new() { gameObject = new(), gameLimits = limits.gameObject,
            spawner = new() { prefabs = { new() { tag = "Obstacle" } }, top = new() { position = new(8, 4, 0) }, down = new() { position = new(8, -4, 0) } },
            ui = new() { timeText = new() { text = "00:00:00" } } };
        new Rigidbody2D { gameObject = hero.gameObject };
        Send("Start");
    }

    /// <summary>
    /// Only non-public instance methods match, and a component without the named method is skipped.
    /// </summary>
    static void Send(string message, params object[] args)
    {
        foreach (var script in Component.all)
            script.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, args);
    }

    public static void Play(string arg)
    {
        if (arg == "hit")
        {
            if (Object.made.Count > 0) Send("OnCollisionEnter2D", new Collision2D { collider = new() { gameObject = Object.made[^1] } });
        }
        else if (arg == "out") Send("OnTriggerExit2D", limits);
        else for (int frame = 0; frame < 64; frame++)
        {
            // Each of the 64 frames lasts 1/64 s, so one Play advances Time.time by one second.
            // Escape is held on frame 0 only, and any other argument is held on every frame.
            Input.key = frame == 0 || arg != "escape" ? arg : null;
            Time.deltaTime = 1 / 64f;
            Time.time += Time.deltaTime;
            Send("Update");
            // ToList takes a copy because routines are removed during the loop and a step may
            // rebuild the scene. A routine still waiting is skipped; the others step once and are
            // dropped when finished.
            foreach (var routine in MonoBehaviour.routines.ToList())
                if (!(routine.Current is WaitForSeconds wait && Time.time < wait.end) && !routine.MoveNext()) MonoBehaviour.routines.Remove(routine);
        }
        var velocity = hero.GetComponent<Rigidbody2D>().velocity;
        System.Console.WriteLine($"{arg} {hero.ui.timeText.text} ({velocity.x:F2}, {velocity.y:F2}) {Object.made.Count}");
    }
}
