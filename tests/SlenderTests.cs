using System;
using System.IO;
using UnityEngine;
using Xunit;
using Color = System.Numerics.Vector4;
using Vector3 = System.Numerics.Vector3;

public class SlenderTests
{
    Slender_Script script = Scene.Build();

    Vector3 Frame(float x, float z)
    {
        script.target.position = new Vector3(x, 0, z);
        Time.time += Time.deltaTime = 0.1f;
        script.Update();
        return script.transform.position;
    }

    Collider Tagged(string tag) => new GameObject { tag = tag }.AddComponent<Collider>();

    Color Background() => ((Camera)script.cam.GetComponent(typeof(Camera))).backgroundColor;

    [Fact]
    public void SetUp()
    {
        script.color2 = Color.grey;
        script.Start();
        Assert.Same(script.transform, script.myTransform);
        Assert.Equal(0, script.nextSpawn);
        Assert.Equal(Color.black, script.color2);
        Assert.Same(script.audioSlender, script.audio.clip);
    }

    [Fact]
    public void Teleport()
    {
        script.spawnRate = 5;
        Vector3 position = Frame(100, 100);
        Assert.InRange(position.x, 60, 90);
        Assert.InRange(position.y, 6, 9);
        Assert.InRange(position.z, 60, 90);
        Assert.Equal(5, script.nextSpawn);
    }

    [Fact]
    public void StaysPutBetween50And80OrBeforeNextSpawn()
    {
        Frame(0, 60);
        script.nextSpawn = Time.time + 10;
        Assert.Equal(Vector3.Zero, Frame(100, 100));
    }

    [Fact]
    public void Stalk()
    {
        StringWriter output = new();
        Console.SetOut(output);
        Frame(60, 0);
        Assert.Contains("Distance to Slender: 60", output.ToString());
        Assert.Equal(0.454f, script.transform.forward.x, 0.001f);
    }

    [Fact]
    public void Chase()
    {
        script.color2 = Color.One;
        Time.time = 4.4f;
        Assert.Equal(0.3f, Frame(0, 30).z, 0.001f);
        Assert.Equal(0.5f, Background().X, 0.01f);
        Assert.False(script.lightDirectional.activeSelf);
    }

    [Fact]
    public void Catch()
    {
        Frame(0, 5);
        Assert.Equal("end", Application.loadedLevelName);
    }

    [Fact]
    public void PlayerEnters()
    {
        script.OnTriggerEnter(Tagged("Enemy"));
        Assert.False(script.audio.isPlaying);
        Time.deltaTime = 0.1f;
        script.OnTriggerEnter(Tagged("Player"));
        Assert.Equal(0.3f, script.transform.position.z, 0.001f);
        Assert.Equal(Color.black, Background());
        Assert.False(script.lightDirectional.activeSelf);
        Assert.True(script.audio.isPlaying);
    }

    [Fact]
    public void PlayerLeaves()
    {
        script.OnTriggerEnter(Tagged("Player"));
        script.OnTriggerExit(Tagged("Enemy"));
        Assert.True(script.audio.isPlaying);
        script.OnTriggerExit(Tagged("Player"));
        Assert.True(script.lightDirectional.activeSelf);
        Assert.Equal(Color.grey, Background());
        Assert.False(script.audio.isPlaying);
    }
}
