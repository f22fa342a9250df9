/*
 * Loops the ambient clip on this object's AudioSource and keeps the player across scenes. Play and
 * stop only act when the state differs.
 */
using UnityEngine; 

public class MusicPlayerManager : MonoBehaviour {
    public AudioClip ambientSound;

    void Start()
    {
        GetComponent<AudioSource>().clip = ambientSound; 
        GetComponent<AudioSource>().loop = true;
		DontDestroyOnLoad(gameObject); 
    }

    public void playMusic()
    {
        if(!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }

    public void stopMusic()
    {
        if (GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Stop();
    }
}
