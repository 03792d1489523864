/*
 * Tests Slender_Script through Scene.Build and Scene.Step: xUnit creates a new class instance per
 * test, so each test starts from a freshly built script. Each test then feeds it input lines and
 * checks position, light, camera colour, audio or the loaded level.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class SlenderTests
{
    Slender_Script script = Build();

    [Fact]
    public void SetUp()
    {
        // Start is run again after color1 and color2 are overwritten with color3, and the asserts
        // check the values it leaves.
        script.color1 = script.color2 = script.color3;
        script.Start();
        Assert.Equal(0, script.color1.X + script.color2.X);
        Assert.Same(script.audioSlender, script.audio.clip);
    }

    [Fact]
    public void Teleport()
    {
        script.spawnRate = 5;
        Step(script, "100 0 100");
        Step(script, "300 0 300");
        Assert.InRange(script.transform.position.x, 60, 90);
        Assert.InRange(script.transform.position.y, 6, 9);
        Assert.Equal(5, script.nextSpawn);
    }

    [Fact]
    public void Stalk()
    {
        // Console output is captured so the distance text printed by the script can be checked.
        System.IO.StringWriter output = new();
        System.Console.SetOut(output);
        Step(script, "60 0 0");
        Assert.Contains("Distance to Slender: 60", output.ToString());
        Assert.Equal(0.454f, script.transform.forward.x, 0.001f);
        Assert.Equal(0, script.transform.position.Length());
    }

    [Fact]
    public void Chase()
    {
        Step(script, "0 0 30");
        // One 0.1 s step with the player at z 30 moves Slender 0.3 along z.
        Assert.Equal(0.3f, script.transform.position.z, 0.001f);
        Assert.Equal(script.color1, ((Camera)script.cam.GetComponent(typeof(Camera))).backgroundColor);
        Assert.False(script.lightDirectional.activeSelf);
    }

    [Fact]
    public void Catch()
    {
        Step(script, "0 0 5");
        Assert.Equal("end", Application.loadedLevelName);
    }

    [Fact]
    public void PlayerEnters()
    {
        // Trigger lines skip the branch of Step that sets deltaTime, so it is set here.
        Time.deltaTime = 0.1f;
        Step(script, "enter Enemy");
        Step(script, "enter Player");
        Assert.Equal(0.3f, script.transform.position.z, 0.001f);
        Assert.False(script.lightDirectional.activeSelf);
        Assert.True(script.audio.isPlaying);
    }

    [Fact]
    public void PlayerLeaves()
    {
        Step(script, "enter Player");
        Step(script, "exit Player");
        Assert.True(script.lightDirectional.activeSelf);
        Assert.Equal(script.color3, ((Camera)script.cam.GetComponent(typeof(Camera))).backgroundColor);
        Assert.False(script.audio.isPlaying);
    }
}
