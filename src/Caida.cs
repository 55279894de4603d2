/*
 * Runs the player's death, respawn, game-over, level-completion and connection-check flow for a
 * level. Moriresucita decides what a hit does. On a death it only strips the player clone's
 * colliders and mover and raises tiempodestruccion or tiempofinpartida, and Update finishes the
 * job after a delay: it respawns at x inicio, or it loads the "Inicio" scene. Update also scores
 * the level once the live player passes the end. Lives, shield hits and totals are read and
 * written on the Levels component, which is found on "LevelsVariables" by name each time.
 * CheckPoint moves inicio, and Camara reads it for the first spawn.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Caida : MonoBehaviour {
    /// <summary>
    /// X of the player's spawn point. Every respawn uses it with a fixed y of -1.42, and CheckPoint
    /// overwrites it with each checkpoint's x, so later respawns start there.
    /// </summary>
    public float inicio = 5;
    public GameObject Ojos;
    public GameObject Estado;
    public GameObject GameOver;

    /// <summary>
    /// Seconds elapsed for whichever delayed step is pending. The respawn wait and the game-over
    /// wait both add to this one counter, and only the respawn wait resets it.
    /// </summary>
    float tiempo;
    /// <summary>
    /// Set by Moriresucita when a life is lost with lives remaining; Update then respawns after 3
    /// seconds.
    /// </summary>
    bool tiempodestruccion=false;

    public GameObject Interstitial;

    public bool finEscena = false;
    /// <summary>
    /// Count of checkpoints touched; CheckPoint increments it and DatosTotales displays it.
    /// </summary>
    public float checkPoints = 0;
    public Scene escena;


    /// <summary>
    /// Set by Moriresucita on the final death; Update then loads the "Inicio" scene 4 seconds
    /// later.
    /// </summary>
    public bool tiempofinpartida = false;

    /// <summary>
    /// Seconds since the last passing reachability check; it is reset to 0 after each check that
    /// finds a network.
    /// </summary>
    float tiempoVerificarInternet = 0;

    public GameObject falloConexion;

    /// <summary>
    /// True once a check has found no network; it blocks further checks until the quit step runs.
    /// </summary>
    bool finconexion = false;

    /// <summary>
    /// Compared with "HachaLanzada(Clone)" and "LanzaMalo(Clone)" in Moriresucita to decide whether
    /// the shield absorbs a hit.
    /// </summary>
    public string armaMuerte;

    /// <summary>
    /// Raised only on the first completion of the "decima" scene.
    /// </summary>
    public bool ganadorpartida = false;

    public bool levelPasado = false;
	
	// Update is called once per frame
	void Update () {
        
        if (tiempodestruccion)
        {
            // Example: with 2 lives, a death sets the flag, and about 3 seconds of frames later
            // the old clone is replaced and lives become 1.
            tiempo += Time.deltaTime;
            if(tiempo>= 3)
            {
                // Shows the Estado panel and sets pauseGame on Levels before the new clone is
                // swapped in.
                Estado.SetActive(true);
                GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame = true;
                // The dead clone, falling without colliders, lives until it is destroyed here; the
                // new one is placed at the current inicio.
                Destroy(GameObject.Find("Ojos(Clone)"));
                Instantiate(Ojos, new Vector3(inicio, -1.42f, 0), Quaternion.identity);
                // Lives drop only now, after the delay. Moriresucita tests numeroVidas > 0 before
                // this point, so a death with 1 life left still respawns and leaves 0, and the
                // next death ends the game.
                GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas = GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas - 1;
                tiempo = 0;
                tiempodestruccion = false;
                
            }

        }

        if (tiempofinpartida)
        {
            tiempo += Time.deltaTime;
            // Neither tiempo nor the flag is reset here, so the load is requested again on any
            // later frame this component still runs.
            if (tiempo >= 4)
            {
                SceneManager.LoadScene("Inicio");
            }

        }

        
        // The level end is at x > 351, and the live player must also fall below y -4.5. levelPasado
        // makes this block run only once per scene load. This line assumes a player clone exists
        // every frame.
        if (GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x > 351)
        {
            // Requiring Mpvimiento_ojo stops a dying clone from completing the level as it falls,
            // because Moriresucita has already removed its mover.
            if (GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.y < -4.5f && levelPasado==false && GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>() != null)
            {
                
                // The scene name picks which LevelTerminado flag and level count to write. A scene
                // not named below still gets the pause at the end of this block, but scores
                // nothing.
                escena = SceneManager.GetActiveScene();

                if (escena.name == "primera")
                {
                    // The first completion of "primera" sets puntuacionTotal to this level's
                    // points instead of adding to it, which starts the running total. A replay
                    // writes nothing but the flag.
                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado1 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 1;
                    }
                    GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado1 = true;

                }
                if (escena.name == "segunda")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado2 == false)
                    {
                        // Later levels add their points to the total, but only the first time.
                        // Example: a total of 120 from "primera" plus 80 here gives 200, and
                        // numeroLevelsPasados becomes 2.
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 2;
                    }
                    GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado2 = true;


                }
                if (escena.name == "tercera")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado3 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 3;
                    }
                    GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado3 = true;


                }
                if (escena.name == "cuarta")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado4 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 4;
                    }
                    GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado4 = true;


                }
                if (escena.name == "quinta")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado5 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 5;
                    }
                     GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado5 = true;


                }
                if (escena.name == "sexta")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado6 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 6;
                    }
                   GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado6 = true;

                }
                if (escena.name == "septima")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado7 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 7;
                    }
                   GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado7 = true;

                }
                if (escena.name == "octava")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado8 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 8;
                    }
                   GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado8 = true;

                }

                if (escena.name == "novena")
                {

                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado9 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 9;

                    }
                  GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado9 = true;


                }
                if (escena.name == "decima")
                {

                    // Here the flag is set only inside the first-time branch, together with the
                    // winning state and the "THE END" text on the GameOver object.
                    if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado10 == false)
                    {
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal + GameObject.Find("puntos").GetComponent<Score>().puntos;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 10;
                        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado10 = true;

                        ganadorpartida = true;
                        GameOver.GetComponent<Text>().text = "THE END";
                        GameOver.SetActive(true);

                    }
                   


                }
                // Runs for any scene once the player is past the end, whether or not its name
                // matched above.
                levelPasado = true;
                Estado.SetActive(true);
                GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame = true;


            }
        }


        //Verificacion de internet cada 10 segundos
        tiempoVerificarInternet += Time.deltaTime;
        // Example: with a connection, the check at 10 seconds resets the counter. Without one,
        // finconexion stops further checks while the counter keeps rising, and the block below
        // quits 5 seconds later, at 15.
        if(tiempoVerificarInternet >= 10 && finconexion == false)
        {
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                finconexion = true;
                falloConexion.SetActive(true);
                Debug.Log("ERROR INTERNET");
               
                
            }
            else
            {
                tiempoVerificarInternet = 0;
            }
        }

        if(tiempoVerificarInternet >= 15)
        {
            falloConexion.SetActive(false);
            finconexion = false;
            tiempoVerificarInternet = 0;
            // The panel is hidden and the counters reset before Application.Quit, which the editor
            // ignores, so in the editor the checking cycle starts over.
            Application.Quit();
        }
}

   
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Anything other than the player clone that touches this object is destroyed. Moriresucita
        // is still called, but for a non-player object it changes nothing except armaMuerte.
        if(collision.gameObject != GameObject.Find("Ojos(Clone)"))
        {
            Destroy(collision.gameObject);
            
        }
        Moriresucita(collision.gameObject);
    }

    /// <summary>
    /// Handles a hit on the player. With the "anillo" sprite showing on Anillo, the hit is ignored
    /// completely. Otherwise the player dies, unless a shield is held and the killer is a thrown
    /// axe or spear, in which case a shield hit is used up instead.
    /// </summary>
    public void Moriresucita(GameObject objeto)
    {
        if(GameObject.Find("Anillo").GetComponent<SpriteRenderer>().sprite != GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().anillo){
            //Sin escudo, o con escudo y sin hacha o lanza
            if ((objeto == GameObject.Find("Ojos(Clone)") && GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido == false) || (objeto == GameObject.Find("Ojos(Clone)") && GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido == true && armaMuerte != "HachaLanzada(Clone)" && armaMuerte != "LanzaMalo(Clone)"))
            {

                //Si tiene vidas para continuar
                if (GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas > 0)
                {

                    // A banner is requested on a death with lives left, but only when CrearBanner
                    // has none loaded and none in flight.
                    if(GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado == false && GameObject.Find("Banner").GetComponent<CrearBanner>().bannerSolicitado == false)
                    {
                        GameObject.Find("Banner").GetComponent<CrearBanner>().RequestBanner();
                    }

                    // The upward push and the removal of both colliders make the clone fly up and
                    // fall through the level. Removing Mpvimiento_ojo also blocks the level-end
                    // check in Update.
                    GameObject.Find("Ojos(Clone)").GetComponent<Rigidbody2D>().AddForce(new Vector2(100, 16000), ForceMode2D.Force);
                    // The death clip is played through the mover before that component is removed,
                    // three lines below.
                    GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().Reproducir(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().clip2);
                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<BoxCollider2D>());
                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<CircleCollider2D>());
                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>());
                    tiempodestruccion = true;
                }
                else
                {
                    //Banner se destruye en caso de estar creado
                    if (GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado == true || GameObject.Find("Banner").GetComponent<CrearBanner>().bannerSolicitado == true)
                    {
                        // On the final death, any banner that is loaded or requested is destroyed
                        // and both CrearBanner flags are cleared, so the check above can request a
                        // new one.
                        GameObject.Find("Banner").GetComponent<CrearBanner>().bannerView.Destroy();
                        GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado = false;
                        GameObject.Find("Banner").GetComponent<CrearBanner>().bannerSolicitado = false;
                    }
                    
                    GameObject.Find("Ojos(Clone)").GetComponent<Rigidbody2D>().AddForce(new Vector2(100, 16000), ForceMode2D.Force);

                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<BoxCollider2D>());
                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<CircleCollider2D>());
                    GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().Reproducir(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().clip2);
                    Destroy(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>());
                    // Ends the game through Update's 4-second wait instead of a respawn, while
                    // GameOver is shown at once.
                    tiempofinpartida = true;
                    GameOver.SetActive(true);
                }

               
            }

            //Con escudo se resta un golpe
            else if (objeto == GameObject.Find("Ojos(Clone)") && GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido == true)
            {

                // Example: a shield from the reward video starts at 5 hits, so the fifth axe or
                // spear hit leaves 0 and drops the shield, and none of those hits hurts the
                // player.
                GameObject.Find("LevelsVariables").GetComponent<Levels>().golpesEscudo = GameObject.Find("LevelsVariables").GetComponent<Levels>().golpesEscudo - 1;
                GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().Reproducir(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().clip6);
                if (GameObject.Find("LevelsVariables").GetComponent<Levels>().golpesEscudo == 0)
                {
                    GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido = false;
                }
            }
        }
        // The weapon's name counts for this hit only.
        armaMuerte = "noHachaniLanza";
    }
}
