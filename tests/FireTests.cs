// Runs the example through its entry point and reads its output.
using UnityEngine;
using Xunit;

public class FireTests
{
    static string[] Run(string heldSteps)
    {
        // Engine.scene and Time.time are static, so without this reset a run would start with the
        // previous run's flames and clock.
        Engine.scene.Clear();
        Time.time = 0;
        var output = new StringWriter();
        Console.SetOut(output);
        // Runs the example's top-level code, the entry point of the assembly holding fire, with
        // the held-step count as args[0].
        typeof(fire).Assembly.EntryPoint.Invoke(null, new object[] { new[] { heldSteps } });
        return output.ToString().Trim().Split('\n');
    }

    [Fact]
    public void HeldButtonFiresAFlameEachGapAlongTheNozzle()
    {
        // With held 0, Fire1 is removed before the first step, so the test expects only the first,
        // empty count.
        Assert.Equal(new[] { "0.02 s: 0 flames, 0 frozen" }, Run("0"));
        var lines = Run("3");
        Assert.Equal("0.02 s: 1 flames, 0 frozen, newest moving (5.0, 0.0, 0.0)", lines[0]);
        Assert.Equal("0.06 s: 2 flames, 0 frozen, newest moving (5.0, 0.0, 0.0)", lines[1]);
    }

    [Fact]
    public void FlamesFreezeOnceAsleepAndBurnOut()
    {
        var lines = Run("1");
        Assert.Equal("0.10 s: 1 flames, 1 frozen", lines[1]);
        Assert.EndsWith(" s: 0 flames, 0 frozen", lines[2]);
        Assert.InRange(float.Parse(lines[2].Split(' ')[0]) - 0.02f, 5, 10);
    }
}
