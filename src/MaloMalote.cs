/*
 * Boss behaviour, run each physics step while pauseGame is false and the boss is within 17 units
 * on x of "Ojos(Clone)". It faces the target, throws a HachaLanzada every 1.7 seconds, and pushes
 * toward the target when more than 1.5 units apart. Every 2 seconds it either jumps, if it is
 * lower and grounded, or steps toward the target, if it is higher. The thrown axe and spear
 * scripts lower NumeroGolpes.
 */
using UnityEngine;

public class MaloMalote : MonoBehaviour
{
    private Rigidbody2D rb;
    public float velocidad=1.5f;
    public float tiempo;
    public int NumeroGolpes=10;
    public GameObject HachaLanzada;//prefab

   public Animator animator_ojo;
    public AudioClip clip1;
    public AudioClip clip2;
    public Transform comprobadorSuelo;
    public LayerMask masklayer;
    public LayerMask masklayer1;
    public bool contactosuelo;

    float tiempoCerebro;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // This replaces any Animator assigned in the Inspector with the one on this object.
        animator_ojo = GetComponent<Animator>();
     
    }
    private void FixedUpdate()
    {
        if (!GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame)
        {
            if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x < 17))
            {
                if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x > -17))
                {

                    // The boss counts as grounded if a circle of radius 0.3 at comprobadorSuelo
                    // overlaps either layer mask.
                    contactosuelo = Physics2D.OverlapCircle(comprobadorSuelo.position, 0.3f, masklayer) || Physics2D.OverlapCircle(comprobadorSuelo.position, 0.3f, masklayer1);

                    //mira a la derecha
                    if (transform.position.x < GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x)
                    {
                        // These are raw quaternion components, not Euler angles. The projectile
                        // scripts in this document launch leftward when rotation.y is positive and
                        // rightward otherwise.
                        rb.transform.rotation = new Quaternion(rb.transform.rotation.x, 0, rb.transform.rotation.z, rb.transform.rotation.w);
                        //lanza a la derecha el hacha para matar al enemigo
                        if (tiempo >= 1.7)
                        {
                            // The spawn rotation has y at 0, so the projectile scripts in this
                            // document send it rightward. The z position is fixed at 1.
                            Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, 1), new Quaternion(transform.rotation.x, 0, -0.95f, transform.rotation.w));
                            tiempo = 0;

                        }

                    }

                    //avanza hacia el jugador cuando estan separados
                    if (transform.position.x < GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x - 1.5)
                    {
                        // Example: with the boss at x 0 and the target at x 3, the gap is over
                        // 1.5, so the boss pushes right with 10000 while its x velocity is at most
                        // 4.5.
                        if (rb.velocity.x <= 4.5)
                        {
                            GetComponent<Rigidbody2D>().AddForce(new Vector2(10000, 0));

                        }

                    }


                    //mira a la izquierda
                    if (transform.position.x > GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x)
                    {

                        rb.transform.rotation = new Quaternion(rb.transform.rotation.x, 180, rb.transform.rotation.z, rb.transform.rotation.w);
                        //lanza a la izquierda el hacha para matar al enemigo
                        if (tiempo >= 1.7)

                        {
                            Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, 1), new Quaternion(-170, 180, transform.rotation.z, transform.rotation.w));
                            tiempo = 0;

                        }
                    }
                    //avanza hacia el jugador cuando estan separados
                    if (transform.position.x > GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x + 1.5)
                    {
                        if (rb.velocity.x >= -4.5)
                        {
                            GetComponent<Rigidbody2D>().AddForce(new Vector2(-10000, 0));

                        }
                    }



                    //salta cuando el jugador esta por encima
                    if (tiempoCerebro >= 2)
                    {
                        if (transform.position.y < GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.y && contactosuelo)
                        {

                            GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 50000));
                        }

                        if (contactosuelo)
                        {
                            //si el jugador esta por abajo, se mueve hacia el
                            if (transform.position.y > GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.y)
                            {
                                if (transform.position.x > GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x)
                                {
                                    GetComponent<Rigidbody2D>().AddForce(new Vector2(-10000, 0));
                                }

                            }

                            //si el jugador esta por abajo, se mueve hacia el
                            if (transform.position.y > GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.y)
                            {
                                if (transform.position.x < GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x)
                                {
                                    GetComponent<Rigidbody2D>().AddForce(new Vector2(10000, 0));
                               
                                }

                            }
                        }
                        tiempoCerebro = 0;
                    }


                    // animaciones
                    if (rb.velocity.x != 0)
                    {
                        animator_ojo.SetBool("Andando", true);
                    }
                    else
                    {
                        animator_ojo.SetBool("Andando", false);
                    }
                    if (!contactosuelo)
                    {
                        animator_ojo.SetBool("Salto", true);
                    }
                    else
                    {
                        animator_ojo.SetBool("Salto", false);
                    }

                    // Horizontal speed is cleared every step, so sideways motion comes only from
                    // forces added in this step. Vertical speed is kept for jumps and falls.
                    rb.velocity = new Vector2(0, rb.velocity.y);

                    // Inside FixedUpdate, deltaTime is the fixed step. With a 0.02 s step, the 1.7
                    // s throw interval is 85 steps. The timers freeze while the boss is out of
                    // range or the game is paused.
                    tiempo += Time.deltaTime;
                    tiempoCerebro += Time.deltaTime;

                }
            }
        }
    }
}
