/*
 * Plays a ball's sounds on its own AudioSource. Hitting a "paredes" object while moving right
 * faster than 1 plays clip2, and rolling on layers 8 or 9 faster than 1.5 in either direction
 * starts clip1.
 */
using UnityEngine;

public class RuidoBolas : MonoBehaviour
{
    public AudioClip clip1, clip2, clip3;
    private AudioSource audiosource;
    // Start is called before the first frame update
    void Start()
    {
        audiosource = GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.tag == "paredes") {
            if (GetComponent<Rigidbody2D>().velocity.x > 1) {
               
                audiosource.clip = clip2;
                audiosource.mute = false;
                audiosource.Play();
          }
        }
    }
    void OnCollisionStay2D(Collision2D collision)
    {
        // Below 1.5 in either direction nothing happens, so a slow ball starts no rolling sound.
        if (GetComponent<Rigidbody2D>().velocity.x < 1.5 && GetComponent<Rigidbody2D>().velocity.x > -1.5) {

        } 
        else if (collision.gameObject.layer == 8 || collision.gameObject.layer == 9)
        {
            if (audiosource.isPlaying == false)
            {
                audiosource.clip = clip1;
                audiosource.Play();
            }
            else {
                // Coming back into contact unmutes the still-playing sound instead of restarting
                // it.
                if(audiosource.mute == true) {
                audiosource.mute = false;
                }
            }
        }
    }
    void OnCollisionExit2D(Collision2D collision)
    {

        if (collision.gameObject.layer == 8 || collision.gameObject.layer == 9) {
            // Leaving layers 8 or 9 mutes only a playing clip1, so a wall sound from clip2 plays
            // on.
            if (audiosource.clip != clip1) {
            }
            else if (audiosource.isPlaying == false) {
            }
            else {
                audiosource.mute = true;
            }
        }
    }
}
