/*
 * Runs example.dll as a separate process for each Play call, with the script names as arguments
 * and the commands on standard input, and checks the lines it prints. Position, Positions and
 * Loads pick numbers or scene loads out of those lines. ClonesAfterEachFrame and Spawns play
 * frames one at a time to find when and where clones appear. Each Play starts a fresh process, so
 * no static state of the stubs carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test starts example/ with the scripts named and types the commands, as a user would.
public class GameTests
{
    /// <summary>
    /// The player's line when nothing has moved or turned and all three frame children are still
    /// active.
    /// </summary>
    const string Still = "Player position (0.00, 0.00, 0.00) angles (0.00, 0.00, 0.00) frames 111";

    static string[] Play(string scripts, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
        foreach (var script in scripts.Split(' ')) start.ArgumentList.Add(script);
        using var process = Process.Start(start);
        process.StandardInput.Write(string.Join("\n", commands) + "\n");
        // Closing input ends example's read loop. An unknown script or a bad command throws there,
        // and the exit-code check turns that into a failure.
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    // x, y and z of the position printed on a line such as "Player position (0.00, 1.00, 2.00) angles ...".
    static float[] Position(string line) => Regex.Match(line, @"position \((.*?)\)").Groups[1].Value.Split(", ")
        .Select(number => float.Parse(number, CultureInfo.InvariantCulture)).ToArray();

    /// <summary>
    /// Example prints one Player line after each command, so index k is the state after command
    /// k+1; player[4] below follows "99", the fifth command.
    /// </summary>
    static float[][] Positions(string[] lines, string name) =>
        lines.Where(line => line.StartsWith(name + " position")).Select(Position).ToArray();

    static string[] Loads(string[] lines) => lines.Where(line => line.StartsWith("scene loaded")).ToArray();

    [Fact]
    public void SceneKeysLoadTheirScene()
    {
        // Space loads on the press alone, so a Space still held into the next scene loads nothing more;
        // a held R loads on every frame.
        Assert.Equal(new[] { Still, "scene loaded: Main", Still }, Play("GameStarter", "1", "2 space"));
        Assert.Equal(new[] { Still, "scene loaded: Title", Still }, Play("titlescript", "1 r", "2 space"));
        Assert.Equal(new[] { Still, "scene loaded: Main", "scene loaded: Main", Still }, Play("ReStartScript", "1 space", "2 r"));
    }

    [Fact]
    public void PlayerController2ChangesLaneUpToTwoAndRampsUpToSpeedZ()
    {
        var player = Positions(Play("PlayerController2", "set speedX 5", "set speedZ 10", "set acceleratorZ 5",
            "2 right", "99", "1 right", "1 right", "1 right", "100"), "Player");
        Assert.InRange(player[4][0], 0.95f, 1.05f);
        Assert.InRange(player[4][2], 10f, 10.5f);
        Assert.InRange(player[8][0], 1.95f, 2.05f);
        // The last "100" frames last 100 × 0.02 = 2 s, so 20 units along z means the speed has
        // reached the 10 per second that was set.
        Assert.Equal(20f, player[8][2] - player[7][2], 2);
    }

    [Fact]
    public void Playercontroller3KeepsToThreeLanesAndJumpsOnlyFromTheGround()
    {
        var player = Positions(Play("playercontroller3", "set speedX 5", "1 right", "100", "1 right", "100",
            "1 left", "1 left", "100", "5", "1 space"), "Player");
        // player[2], [4] and [7] follow the "100" after each lane change: a second right stays at
        // 3, and two lefts from there reach -3.
        Assert.Equal(new[] { 3f, 3f, -3f }, new[] { player[2][0], player[4][0], player[7][0] });
        Assert.Equal(0f, player[8][1]);
        Assert.True(player[9][1] > 0);

        var withSpace = Play("playercontroller3", "5", "1 space", "3", "1 space");
        // A Space pressed three frames into a jump prints exactly what no press prints, so the
        // press in the air does nothing.
        Assert.Equal(Play("playercontroller3", "5", "1 space", "3", "1"), withSpace);
    }

    [Fact]
    public void JumpRisesToSixteenAndComesBackToTheGround()
    {
        var player = Positions(Play("Jump", "5", "1 space", "39", "45"), "Player");
        Assert.InRange(player[2][1], 15f, 16.5f);
        Assert.Equal(0f, player[3][1]);
    }

    [Fact]
    public void EnemyAndGoalComeTowardThePlayerAndGoalLoadsAtMinusThirty()
    {
        Assert.Equal(-10f, Positions(Play("EnemyController", "50"), "Player")[0][2], 2);

        var lines = Play("goalScript gameclear", "299", "1");
        // 299 frames give -29.9, that is 0.1 per frame; the load is printed during the 300th
        // frame, before that command's Player line, so it is lines[1].
        Assert.Equal(-29.9f, Positions(lines, "Player")[0][2], 2);
        Assert.Equal("scene loaded: Goal", lines[1]);
        Assert.Single(Loads(lines));
    }

    // The clones in the scene after each frame, played one by one.
    static List<List<float[]>> ClonesAfterEachFrame(string script, int frames, params string[] settings)
    {
        var blocks = new List<List<float[]>>();
        foreach (var line in Play(script, settings.Concat(Enumerable.Repeat("1", frames)).ToArray()))
            if (line.StartsWith("Player")) blocks.Add(new List<float[]>());
            else if (line.StartsWith("Enemy(Clone)")) blocks[^1].Add(Position(line));
        // Drops the blocks printed after the set commands, so block i is the scene after frame
        // i+1.
        return blocks.Skip(settings.Length).ToList();
    }

    // The frame that made each clone, counted from 1, and where it put it.
    static (int frame, float[] at)[] Spawns(List<List<float[]>> blocks) => Enumerable.Range(0, blocks.Count)
        .Where(i => blocks[i].Count > (i == 0 ? 0 : blocks[i - 1].Count))
        .Select(i => (i + 1, blocks[i][^1])).ToArray();

    [Fact]
    public void DossunAndEnemyGeneratorSpawnClonesWithinTheirRanges()
    {
        var dossun = ClonesAfterEachFrame("dossun", 300, "set timer 1", "set count 3");
        var spawns = Spawns(dossun);
        Assert.Equal(3, spawns.Length);
        Assert.Equal(3, dossun[^1].Count);
        for (int i = 0; i < 3; i++)
        {
            var at = spawns[i].at;
            Assert.InRange(at[0], 25, 49);
            Assert.Equal(0f, at[1]);
            Assert.InRange(at[2], -10, 20);
            Assert.Equal(new[] { MathF.Round(at[0]), MathF.Round(at[2]) }, new[] { at[0], at[2] });
            // Each clone ends with a lower z than where it was spawned, so it has moved toward -z.
            Assert.True(dossun[^1][i][2] < at[2]);
        }

        spawns = Spawns(ClonesAfterEachFrame("EnemyGenerator", 600));
        Assert.True(spawns.Length >= 2);
        Assert.InRange(spawns[0].frame, 100, 251);
        for (int i = 1; i < spawns.Length; i++) Assert.InRange(spawns[i].frame - spawns[i - 1].frame, 100, 251);
        foreach (var (_, at) in spawns) Assert.InRange(at[2], 10f, 20f);
    }

    [Fact]
    public void TheContactsTagPicksTheScene()
    {
        Assert.Equal(new[] { "scene loaded: GameOver", "scene loaded: mada", "scene loaded: sukoshi" },
            Loads(Play("gameoverer", "hit Enemy", "hit mada", "hit sukoshi", "hit Wall")));
        Assert.Equal(new[] { "scene loaded: mada" }, Loads(Play("madaScript", "hit sukoshi", "hit Enemy", "hit mada")));
        Assert.Equal(new[] { "scene loaded: sukoshi" }, Loads(Play("sukoshiScript", "hit mada", "hit Enemy", "hit sukoshi")));
    }

    [Fact]
    public void CamerasSetTheRotation()
    {
        Assert.Contains("angles (26.00, 0.00, 0.00)", Play("Camera", "1")[0]);
        // Index 1, because the set command prints a line before the frame's.
        Assert.Contains("angles (10.00, 20.00, 30.00)", Play("cameraController", "set rotation 10 20 30", "1")[1]);
    }

    [Fact]
    public void ObstaclesTurnSwingAndBob()
    {
        Assert.Contains("angles (0.30, 0.60, 0.90)", Play("Rotator", "1")[0]);

        var kaiten = Play("kaiten", "10 up", "10 left", "10 a");
        // 10 frames of up give 20 degrees about x; 10 frames of left then give 340, that is -20,
        // about y.
        Assert.Contains("angles (20.00, 0.00, 0.00)", kaiten[0]);
        Assert.Contains("angles (20.00, 340.00, 0.00)", kaiten[1]);
        Assert.Contains("angles (12.21, 334.62, 340.80)", kaiten[2]);

        var swing = Positions(Play("ugokuhako", "79", "157"), "Player");
        // After 79 frames x is 5, and after 79 + 157 = 236 frames it is -5, each within 0.01.
        Assert.Equal(new[] { 5f, -5f }, new[] { swing[0][0], swing[1][0] }, (a, b) => Math.Abs(a - b) < 0.01);

        var bob = Positions(Play("updown", "24", "25"), "Player");
        Assert.Equal(new[] { 12f, -0.5f }, new[] { bob[0][1], bob[1][1] });
    }

    [Fact]
    public void RunscriptCyclesItsFramesAndPausesWhenAContactEnds()
    {
        // line[^3..] keeps the three frame digits that end each Player line.
        var frames = Play("runscript", "1", "8", "16", "leave Enemy", "40", "hit Enemy", "8").Select(line => line[^3..]);
        Assert.Equal(new[] { "100", "010", "100", "100", "100", "100", "010" }, frames);
    }
}
