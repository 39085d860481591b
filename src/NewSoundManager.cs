/*
 * Plays short sound effects through one AudioSource: Awake publishes this instance for other
 * scripts, and each public method plays one clip from sounds, using indices 0 to 5.
 */
using UnityEngine;

public class NewSoundManager : MonoBehaviour
{

    public static NewSoundManager instance; // make it singleton

    public AudioClip[] sounds; // arrays of all sounds

    AudioSource audio;



    void Awake()
    {
        instance = this; // initalize my instance to this
    }

    void Start()
    {
        // Any play call made before Start runs finds audio still unset.
        audio = GetComponent<AudioSource>();


    }


    public void buttonpress()
    {
        audio.PlayOneShot(sounds[0]);
    }


    public void screemsound()
    {
        audio.PlayOneShot(sounds[1]);
    }


    public void panelssound()
    {
        audio.PlayOneShot(sounds[2]);
    }



    public void fireworks()
    {
        audio.PlayOneShot(sounds[3]);
    }



    public void powerup()
    {
        audio.PlayOneShot(sounds[4]);
    }



    public void Timesound()
    {
        audio.PlayOneShot(sounds[5]);
    }



}
