/*
 * Moves an enemy back and forth along x between its starting position and that position plus
 * desplazamiento. Once tiempo reaches 4 seconds it spawns HachaLanzada with a sound. It only acts
 * while the game is not paused and the object named "Ojos(Clone)" is within 17 units horizontally.
 * The final flag selects the outbound or return leg, and facing is switched by writing 0 or 180
 * into the rotation's y component. With desplazamiento at 0 the enemy stays in place and only
 * throws.
 */
using UnityEngine;

public class MovimientoMalo : MonoBehaviour
{
    public Rigidbody2D rb;
    public float velocidad = 1.5f;
    private bool final = false;
    private float posicionInicial;
    private float posicionFinal;
    public float desplazamiento;
    /// <summary>
    /// Seconds since the last throw; reset to 0 after each spawn.
    /// </summary>
    public float tiempo;
    public bool up;
    public GameObject HachaLanzada;
    public Animator animator_ojo;
    public AudioClip clip1;

  
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        animator_ojo = GetComponent<Animator>();
        posicionInicial = transform.position.x;
        // Both patrol ends are fixed once here, e.g. start x 10 and desplazamiento 5 give 15.
        posicionFinal = transform.position.x + desplazamiento;
    }

    void Update() {

        if(!GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame) {


            // The two checks form an open window: a difference of 10 or -10 passes, 17 or -17 does
            // not.
            if (transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x < 17){ 
                if (transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x > -17) {
                    //ida
                    if (transform.position.x < posicionFinal && final == false) {
                        // Moves at most velocidad * deltaTime per frame, so it stops exactly on
                        // posicionFinal instead of overshooting.
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionFinal, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                        if (tiempo >= 4.0) {
                            Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, 1), new Quaternion(transform.rotation.x, 0, -0.95f, transform.rotation.w));
                            Reproducir(clip1);
                            tiempo = 0;
                        }
                    }
                    else if (desplazamiento != 0) {
                        rb.transform.rotation = new Quaternion(rb.transform.rotation.x, 180, rb.transform.rotation.z, rb.transform.rotation.w);
                        final = true;
                    }
                    else {
                        if (tiempo >= 4.0) {
                            Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, 1), new Quaternion(-170, 180, transform.rotation.z, transform.rotation.w));
                            Reproducir(clip1);
                            tiempo = 0;
                        }
                     }

                    //vuelta
                    if (transform.position.x > posicionInicial && final == true)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionInicial, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                        if (tiempo >= 4.0) {
                            Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, 1), new Quaternion(-170, 180, transform.rotation.z, transform.rotation.w));
                            Reproducir(clip1);
                            tiempo = 0;
                        }
                    }
                    else if (desplazamiento != 0)
                    {
                        rb.transform.rotation = new Quaternion (rb.transform.rotation.x, 0, rb.transform.rotation.z, rb.transform.rotation.w);
                        final = false;
                    }
                }
            }

            // Counted even while the player is out of range, so a throw can fire on the first
            // frame back in range.
            tiempo += Time.deltaTime;
        }
    }

    public void Reproducir(AudioClip clip) {

        AudioSource.PlayClipAtPoint(clip, transform.position, 1);

    }

    private void FixedUpdate()
    {
        if (desplazamiento != 0) {
            // The walking animation is switched on whenever movement is configured and is never
            // cleared here.
            animator_ojo.SetBool("Andando", true);
        }
    }
}
