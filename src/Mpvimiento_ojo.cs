/*
 * Drives the player each physics step from arrow keys, Space and Escape, plus on-screen buttons
 * found by name (Derecha, Izquierda, Jump, Fire) whose EventosBotones.IsHolding acts like a held
 * key. Shared game state lives on the Levels component of "LevelsVariables": the pause flag, the
 * selected weapon sprite, and which weapons, shield and helmet were picked up. Each unpaused step
 * it syncs the hand, shield and helmet sprites, checks the ground, updates animations, handles
 * throwing with a 1.3 second cooldown, applies walking and jump forces, and adjusts for ice. While
 * paused it only halts the body and the animations.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Mpvimiento_ojo : MonoBehaviour
{
    public GameObject LanzaMano;
    public GameObject LanzaLanzada, HachaLanzada;
    public Rigidbody2D rb;
    /// <summary>
    /// Horizontal force added per physics step; switched between 450 and 50 at the end of each step
    /// depending on ice contact.
    /// </summary>
    private float velocidad = 450f;
    public bool andando;
    public Animator animator_ojo;
    public bool contactosuelo;
    public bool contactopared;
    public AudioClip clip1, clip2, clip3, clip4, clip5, clip6;
    /// <summary>
    /// Seconds since the last throw; only advances while disparado is true.
    /// </summary>
    public float tiempoDisparo;
    /// <summary>
    /// Blocks further throws until the cooldown ends and the hand sprite is restored.
    /// </summary>
    private bool disparado;

    public Transform comprobadorSuelo;
    /// <summary>
    /// masklayer1 counts as ground and is also the layer tested for ice.
    /// </summary>
    public LayerMask masklayer, masklayer1;

    private bool contactohielo;
    /// <summary>
    /// Set when jumping from ice and cleared on landing, so horizontal speed is not zeroed mid-air
    /// after an ice jump.
    /// </summary>
    private bool saltandohielo;

    /// <summary>
    /// Lets the selected weapon sprite be copied to the hand only once, after the selection first
    /// differs from none.
    /// </summary>
    public bool primeravez = true;

    /// <summary>
    /// These sprites double as weapon identifiers: the selection is compared by sprite reference.
    /// </summary>
    public Sprite LanzaSeleccionada;
    public Sprite HachaSeleccionado;
    public Sprite ArcoSeleccionado;
    public Sprite ningunaArma;
    public Sprite none;
    public Sprite escudo;
    public Sprite casco;
    
    void Awake() {



    }

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        animator_ojo = GetComponent<Animator>();
    }

    /// <summary>
    /// Cycles the selected weapon. From axe or none it picks the spear if picked up, otherwise the
    /// axe. From the spear it switches to the axe if picked up. Example: with both picked and the
    /// spear selected, a call gives the axe and the next call gives the spear again; with only the
    /// spear picked and selected, nothing changes.
    /// </summary>
    public void ArmaSeleccionada() {
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == HachaSeleccionado || GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == ningunaArma) {
            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida) {
              GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = LanzaSeleccionada;
              GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = LanzaSeleccionada;
            }
            else if (GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida) {
                GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = HachaSeleccionado;
                GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = HachaSeleccionado;
            }
        }
        else if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == LanzaSeleccionada || GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == ningunaArma) {
            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida) {
              GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = HachaSeleccionado;
              GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = HachaSeleccionado;
            }
        }
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //SI ESTAMOS JUGANDO

        if(!GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame) {



            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada != GameObject.Find("LevelsVariables").GetComponent<Levels>().ningunaArma && primeravez == true) {
                GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada;
                primeravez = false;
            }

            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == GameObject.Find("LevelsVariables").GetComponent<Levels>().ningunaArma) {
                // The none sprite is read from the "Ojos(Clone)" instance rather than from this
                // component.
                GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().none;
            }
            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida == false && GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida == false) {
                // With neither throwing weapon picked up, the selection is forced back to none
                // whatever it held before.
                GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = GameObject.Find("LevelsVariables").GetComponent<Levels>().ningunaArma;
            }
            //Escudo
            if (GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido) {
                // The shield and both helmet sprites are rewritten every step from escudoCogido.
                GameObject.Find("escudo").GetComponent<SpriteRenderer>().sprite = escudo;
                GameObject.Find("casco").GetComponent<SpriteRenderer>().sprite = casco;
                GameObject.Find("cascoatras").GetComponent<SpriteRenderer>().sprite = casco;
            }
            else {
                GameObject.Find("escudo").GetComponent<SpriteRenderer>().sprite = none;
                GameObject.Find("casco").GetComponent<SpriteRenderer>().sprite = none;
                GameObject.Find("cascoatras").GetComponent<SpriteRenderer>().sprite = none;
            }


            //CONTACTO CON SUELO
            contactosuelo = Physics2D.OverlapCircle(comprobadorSuelo.position, 0.3f, masklayer) || Physics2D.OverlapCircle(comprobadorSuelo.position, 0.3f, masklayer1);

            //FIN SALTO
            if (contactosuelo )
            {
                // Landing, detected by a 0.3 radius circle on either ground layer, ends the jump
                // animation and the ice-jump state.
                animator_ojo.SetBool("Salto", false);
                saltandohielo = false;
            }

            //ANDAR
            if (rb.velocity.x > 1 || rb.velocity.x < -1)
            {
                // Walking starts above 1 unit per second in either direction; slowing down does
                // not clear it here.
                animator_ojo.SetBool("Andando", true);
            }

            //DEJAR DE ANDAR
            if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) && !GameObject.Find("Derecha").GetComponent<EventosBotones>().IsHolding && !GameObject.Find("Izquierda").GetComponent<EventosBotones>().IsHolding)
            {
                // Walking ends only when no left or right input is held, whatever the current
                // speed.
                animator_ojo.SetBool("Andando", false);
            }

            //DISPARO
            if (disparado == true)
            {
                // Time.deltaTime here is the fixed timestep, e.g. 0.02 s gives 65 steps before the
                // 1.3 s cooldown ends.
                tiempoDisparo += Time.deltaTime;
                if (tiempoDisparo >= 1.3)
                {
                    disparado = false;
                    tiempoDisparo = 0;
                    // The hand sprite comes back only if the same weapon is still selected and
                    // owned.
                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == LanzaSeleccionada && GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida == true) {
                        GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = LanzaSeleccionada;
                    }
                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada == HachaSeleccionado && GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida == true) {
                        GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = HachaSeleccionado;
                    }
                }
            }

            //DISPARAR PIEZA
            if (Input.GetKey(KeyCode.Space) || GameObject.Find("Fire").GetComponent<EventosBotones>().IsHolding)
            {
                // Holding fire throws again as soon as the cooldown ends.
                if (disparado == false) {

                    // Facing right, which the right branch sets with y at 0, spawns with one
                    // rotation; otherwise the mirrored rotation is used. The weapon is chosen from
                    // the sprite on the UI image "ArmaSeleccionada", not from Levels.
                    if (rb.transform.rotation.y < 1)
                    {
                        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida && GameObject.Find("ArmaSeleccionada").GetComponent<Image>().sprite == HachaSeleccionado)
                        {
                            GameObject.Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion(transform.rotation.x, 0, -0.95f, transform.rotation.w));
                            Reproducir(clip3);
                        }
                        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida && GameObject.Find("ArmaSeleccionada").GetComponent<Image>().sprite == LanzaSeleccionada)
                        {
                            GameObject.Instantiate(LanzaLanzada, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion(transform.rotation.x,0, -0.95f, transform.rotation.w));
                            Reproducir(clip4);
                        }
                        // The cooldown starts and the hand is blanked even when no weapon matched
                        // and nothing was spawned.
                        disparado = true;
                        GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = none;
                    }
                    else
                    {
                        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida && GameObject.Find("ArmaSeleccionada").GetComponent<Image>().sprite == HachaSeleccionado)
                        {
                            GameObject.Instantiate(HachaLanzada, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion(-170, 180, transform.rotation.z, transform.rotation.w));
                            Reproducir(clip3);
                        }
                        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida && GameObject.Find("ArmaSeleccionada").GetComponent<Image>().sprite == LanzaSeleccionada)
                        {
                            GameObject.Instantiate(LanzaLanzada, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Quaternion(-170, 180, transform.rotation.z, transform.rotation.w));
                            Reproducir(clip4);
                        }
                        disparado = true;
                        GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = none;
                    }
                }
            }

            //IR A LA DERECHA
            if (Input.GetKey(KeyCode.RightArrow) || GameObject.Find("Derecha").GetComponent<EventosBotones>().IsHolding)
            {
                rb.transform.rotation = new Quaternion(rb.transform.rotation.x, 0, rb.transform.rotation.z, rb.transform.rotation.w);
                // Force is only added while speed is at most 4.5, a soft cap: at 4.6 the push
                // stops but the momentum stays.
                if (rb.velocity.x <= 4.5)
                {
                    rb.AddForce(new Vector2(velocidad, 0));
                }
            }
            //IR A LA IZQUIERDA
            if (Input.GetKey(KeyCode.LeftArrow) || GameObject.Find("Izquierda").GetComponent<EventosBotones>().IsHolding)
            {
                rb.transform.rotation = new Quaternion(rb.transform.rotation.x, 180, rb.transform.rotation.z, rb.transform.rotation.w);
                if (rb.velocity.x >= -4.5)
                {
                    rb.AddForce(new Vector2(-velocidad, 0));
                }
            }

            //SALTO
            if (Input.GetKey(KeyCode.UpArrow) || GameObject.Find("Jump").GetComponent<EventosBotones>().IsHolding)
            {
                if (contactosuelo)
                {
                    animator_ojo.SetBool("Salto", true);
                    // Applied in a single step and only while the ground circle overlaps.
                    rb.AddForce(new Vector2(0, 13250));
                    Reproducir(clip1);
                    contactosuelo = false;
                }
            }

            //CONTACTO CON HIELO
            if (!Physics2D.OverlapCircle(comprobadorSuelo.position, 0.25f, masklayer1))
            {
                contactohielo = false;
                // Off ice (tested with a smaller 0.25 radius) and with no horizontal input,
                // horizontal velocity is zeroed so the player stops at once, unless an ice jump is
                // still in the air.
                if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) && !GameObject.Find("Derecha").GetComponent<EventosBotones>().IsHolding && !GameObject.Find("Izquierda").GetComponent<EventosBotones>().IsHolding && contactohielo == false && saltandohielo == false)
                {
                    rb.velocity = new Vector2(0, rb.velocity.y);
                }
            }
            else
            {
                contactohielo = true;
                // On ice the velocity is not zeroed, so the body keeps sliding; a jump here sets
                // saltandohielo.
                if (Input.GetKey(KeyCode.UpArrow) || GameObject.Find("Jump").GetComponent<EventosBotones>().IsHolding)
                {
                    saltandohielo = true;
                }

            }
            if (contactohielo == true)
            {
                // Movement already ran this step, so the new force applies from the next step: the
                // first step on ice still pushes with 450.
                velocidad = 50;
            }
            else
            {
                velocidad = 450f;
            }

            //VOLVER
            if (Input.GetKey(KeyCode.Escape))
            {
                // Before opening the level menu, the banner is destroyed if it was loaded or
                // requested, and both flags are cleared.
                if (GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado == true || GameObject.Find("Banner").GetComponent<CrearBanner>().bannerSolicitado == true)
                {
                    GameObject.Find("Banner").GetComponent<CrearBanner>().bannerView.Destroy();
                    GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado = false;
                    GameObject.Find("Banner").GetComponent<CrearBanner>().bannerSolicitado = false;
                }
                SceneManager.LoadScene("Levels");
            }

            //SI NO ESTAMOS JUGANDO
        }  
        else {
            // While paused, the body is stopped every step and the jump and walk animations are
            // reset.
            rb.velocity = new Vector2(0, 0);
            animator_ojo.SetBool("Salto", false);
            animator_ojo.SetBool("Andando", false);

        }

    }

    public void Reproducir(AudioClip clip) {

        // Plays the clip at full volume at the player's current position.
        AudioSource.PlayClipAtPoint(clip, transform.position, 1);

    }
}
