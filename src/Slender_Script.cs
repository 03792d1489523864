/*
 * Moves an enemy object relative to the player and drives the camera, light and audio around it.
 * Each frame, Update measures its distance to playerPosition: far away, it periodically reappears
 * near target; within 50 units, it advances and darkens the camera background; within 10, it loads
 * the "end" scene. It always turns toward target. Trigger enter and exit switch the light, the
 * camera background colours and the clip assigned in Start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Slender_Script : MonoBehaviour
{
    public Transform target;

    public int moveSpeed = 3;

    public int stopSpeed;

    public int rotationSpeed = 3;

    public Transform myTransform;

    public Vector3 spawnOrgin;

    public Vector3 maximum;

    public float nextSpawn = 1f;

    public float spawnRate;

    public Transform playerPosition;

    public AudioClip audioSlender;

    public GameObject lightDirectional;

    public AudioClip audioJumpscare;

    public GameObject cam;

    public object camColor;

    public Color color1 = Color.black;

    public Color color2 = Color.black;

    public Color color3 = Color.grey;

    public Color color4 = Color.grey;

    public float duration = 3f;

    public AudioClip audioScream;

    public virtual void Awake()
    {
        myTransform = transform;
    }

    public virtual void Start()
    {
        // The first respawn waits until Time.time passes spawnRate; each respawn then pushes the
        // deadline one spawnRate further.
        nextSpawn = spawnRate;
        color1 = Color.black;
        color2 = Color.black;
        audio.clip = audioSlender;
    }

    public virtual void Update()
    {
        float distance = Vector3.Distance(playerPosition.position, transform.position);
        print(RuntimeServices.op_Addition("Distance to Slender: ", distance));
        if (distance > 80 && Time.time > nextSpawn)
        {
            // Places the object in a box offset from target, e.g. target x=100 gives x between 60
            // and 90, with y 6 to 9 above it.
            transform.position = new Vector3(UnityEngine.Random.Range(target.position.x - 40, target.position.x - 10), UnityEngine.Random.Range(target.position.y + 6, target.position.y + 9), UnityEngine.Random.Range(target.position.z - 40, target.position.z - 10));
            nextSpawn += spawnRate;
        }
        if (distance < 50)
        {
            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
            changeColor();
            lightDirectional.SetActive(false);
        }
        // The checks are independent, so under 10 units the block above also runs in that frame.
        if (distance < 10)
        {
            Application.LoadLevel("end");
        }
        // Each frame covers a fraction rotationSpeed*deltaTime of the turn, e.g. 3*0.02=0.06.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Advances by only one frame's step, since this runs once on entry.
            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
            changeColor();
            lightDirectional.SetActive(false);
            audio.Play();
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            lightDirectional.SetActive(true);
            changeColor1();
            audio.Stop();
        }
    }

    public virtual void changeColor()
    {
        // PingPong divided by duration swings t between 0 and 1; with duration 3, a full sweep
        // takes 3 seconds. Start sets both colours black, so this yields black.
        float t = Mathf.PingPong(Time.time, duration) / duration;
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        ((Camera)cam.GetComponent(typeof(Camera))).backgroundColor = Color.Lerp(color1, color2, t);
    }

    public virtual void changeColor1()
    {
        float t = Mathf.PingPong(Time.time, duration) / duration;
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        ((Camera)cam.GetComponent(typeof(Camera))).backgroundColor = Color.Lerp(color3, color4, t);
    }

    public virtual void Main()
    {
    }
}
