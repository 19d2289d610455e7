// Plays the game through Program as its Main joins the scripts.
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    /// <summary>
    /// Build replaces the static hero, so this reads the current scene's timer.
    /// </summary>
    static string Clock => hero.ui.timeText.text;

    [Fact] public void Steer()
    {
        Main(["right"]);
        Assert.Equal(7.19, hero.GetComponent<Rigidbody2D>().velocity.x, 2);
    }

    [Fact] public void ClockRuns()
    {
        // Two Play runs of one second each.
        Main(["none", "none"]);
        Assert.Equal("00:02:00", Clock);
        Assert.Equal(1, hero.spawner.difficulty);
    }

    [Fact] public void SpawnAndCrash()
    {
        Main(["none", "none", "none"]);
        Assert.True(Object.made.Count > 1);
        Assert.All(Object.made, o => Assert.InRange(o.transform.position.y, -4, 4));
        var newest = Object.made[^1];
        Play("hit");
        Assert.DoesNotContain(newest, Object.made);
    }

    [Fact] public void LeaveAndRestart()
    {
        Main(["none", "none", "out", "out", "none", "none", "none"]);
        var first = hero;
        Assert.Equal("00:02:00", Clock);
        Assert.Single(MonoBehaviour.routines);
        Play("none");
        Play("none");
        // Build assigns a new hero, so a different instance shows that the scene was rebuilt.
        Assert.NotSame(first, hero);
        Assert.Equal("00:01:00", Clock);
    }

    [Fact] public void EscapeQuits()
    {
        // Quitting during the escape run stops TakeWhile, so "none" never plays and the clock
        // shows one second.
        Main(["escape", "none"]);
        Assert.True(Application.quit);
        Assert.Equal("00:01:00", Clock);
        // Build never resets the quit flag, so it is cleared here; otherwise later Main calls
        // would play nothing.
        Application.quit = false;
    }
}
