// The scene that Unity would load.
using UnityEngine;

public static class Scene
{
    public static Slender_Script Build()
    {
        new GameObject { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject slender = new GameObject();
        slender.AddComponent<AudioSource>();
        Slender_Script script = slender.AddComponent<Slender_Script>();
        script.target = script.playerPosition = new GameObject { tag = "Player" }.transform;
        script.lightDirectional = new GameObject();
        script.audioSlender = new AudioClip();
        script.Awake();
        script.Start();
        return script;
    }
}
