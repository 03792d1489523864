// Unity's part: the scene, and a frame or a trigger for each input line.
using System;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Builds the scene the script expects: a MainCamera, an AudioSource beside the script so its
    /// audio property resolves, and a Player object; it then calls Awake before Start, as Unity
    /// does.
    /// </summary>
    public static Slender_Script Build()
    {
        new GameObject { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject slender = new GameObject();
        slender.AddComponent<AudioSource>();
        Slender_Script script = slender.AddComponent<Slender_Script>();
        // target and playerPosition share one Transform, so moving target in Step also moves
        // playerPosition.
        script.target = script.playerPosition = new GameObject { tag = "Player" }.transform;
        script.lightDirectional = new GameObject();
        script.audioSlender = new AudioClip();
        script.Awake();
        script.Start();
        return script;
    }

    /// <summary>
    /// Lines starting with enter or exit fire a trigger with a collider tagged by the last word;
    /// any other line is read as the player's new position.
    /// </summary>
    public static void Step(Slender_Script script, string line)
    {
        string[] words = line.Split(' ');
        Collider other = new GameObject { tag = words[^1] }.AddComponent<Collider>();
        if (words[0] == "enter")
        {
            script.OnTriggerEnter(other);
        }
        else if (words[0] == "exit")
        {
            script.OnTriggerExit(other);
        }
        else
        {
            script.target.position = new Vector3(Array.ConvertAll(words, float.Parse));
            // deltaTime is set to 0.1 and time advances by that value, so only position lines move
            // the clock.
            Time.time += Time.deltaTime = 0.1f;
            script.Update();
        }
    }

    public static void Main()
    {
        Slender_Script script = Build();
        while (Console.ReadLine() is string line)
        {
            Step(script, line);
            Console.WriteLine($"Slender {script.transform.position} light {script.lightDirectional.activeSelf} background {((Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera))).backgroundColor} audio {script.audio.isPlaying} level {Application.loadedLevelName}");
        }
    }
}
