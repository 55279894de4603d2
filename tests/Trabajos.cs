/*
 * Plays the game through Partida's helpers, one fact per job, and checks scene names, values read
 * from L, sprites, texts and the lines the stubs print, such as the ads stub's "ad banner
 * requested". Most tests begin with Jugar, then alternate Run command strings (touch, move, press,
 * release, click, frames) with assertions, while a few call Host.Touch directly on objects
 * returned by Lanzar. Several frame counts sit just either side of a game delay, as 495 and then 5
 * more for the banner, so changing a delay in the game means changing these numbers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>One test for each job of ../shared/jobs.md, played as the example program plays it.</summary>
public class Trabajos : Partida
{
    [Fact]
    public void NuevaPartida()
    {
        // The state is dirtied before the click, so each assertion below proves CargarPrimera
        // resets it: a finished level, the axe, 50 points, 2 lives and the axe selected.
        L.LevelTerminado1 = L.hachaCogida = true;
        L.puntuacionTotal = 50;
        L.numeroVidas = 2;
        L.armaseleccionada = L.HachaSeleccionado;
        // Host builds a pending scene only at the start of a frame, so frames must pass before
        // Escena can read Levels.
        Run("click Menu CargarPrimera", "frames 2");
        Assert.Equal("Levels", Escena);
        Assert.Equal(6, L.numeroVidas);
        Assert.Same(L.ningunaArma, L.armaseleccionada);
        Assert.False(L.hachaCogida);
        Assert.DoesNotContain(true, Terminados);
        Assert.Equal(0, L.puntuacionTotal + L.numeroLevelsPasados + L.numeroCheckPointsTotal);
        // Enumerable.Range(2, 9) yields 2 to 10, so every level after the first must show CandadoC
        // on a new game.
        Assert.All(Enumerable.Range(2, 9), i => Assert.Equal("CandadoC", SpriteDe("Level" + i)));
    }

    [Fact]
    public void ContinuarPartidaGuardada()
    {
        L.LevelTerminado1 = L.LevelTerminado2 = L.hachaCogida = L.lanzaCogida = true;
        L.puntuacionTotal = 40;
        L.numeroVidas = 3;
        // The data is saved, then Reiniciar runs, then lives and weapon are changed, so Continue
        // can only reach 3 lives and the spear by reading what was saved.
        L.GuardarDatosMem(false);
        Reiniciar();
        L.numeroVidas = 1;
        L.armaseleccionada = L.ningunaArma;
        Run("click Menu Continue", "frames 2");
        Assert.Equal("Levels", Escena);
        Assert.Equal(new[] { true, true, false }, Terminados.Take(3));
        Assert.Equal(40, L.puntuacionTotal);
        Assert.Equal(3, L.numeroVidas);
        Assert.Same(L.LanzaSeleccionada, L.armaseleccionada);
        // With levels 1 and 2 finished, Level2 and Level3 show CandadoA while Level4 stays
        // CandadoC.
        Assert.Equal(new[] { "CandadoA", "CandadoA", "CandadoC" }, new[] { "Level2", "Level3", "Level4" }.Select(SpriteDe));
    }

    [Fact]
    public void NombreDelJugador()
    {
        Run("type TextoNombre Ana", "click Menu CambioNombre", "frames 1");
        // The saved text is matched as a JSON pair, so the key nombreJugadorG and its quoting are
        // part of the check.
        Assert.Contains("\"nombreJugadorG\":\"Ana\"", Guardado);
        Assert.Equal("Ana", TextoDe("Placeholder"));
        Reiniciar();
        Assert.Equal("Ana", TextoDe("Placeholder"));
        // The quoted "" types an empty name, which must still be saved as an empty string.
        Run("type TextoNombre \"\"", "click Menu CambioNombre");
        Assert.Contains("\"nombreJugadorG\":\"\"", Guardado);
    }

    [Fact]
    public void SalirYPoliticas()
    {
        Run("click Menu AccesoPoliticas");
        Assert.Contains("open http://www.studio.example/policies/", Salida);
        // Escape on the menu and the Salir button must each set Host.Quit on their own, with a
        // Reiniciar between the two checks.
        Run("press Escape", "frames 1");
        Assert.True(Host.Quit);
        Reiniciar();
        Run("click Menu Salir");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void SeleccionDeNivel()
    {
        // Level3 is locked on a new game, so pressing it leaves the scene at Levels.
        Run("click Menu CargarPrimera", "frames 1", "press Level3", "frames 2");
        Assert.Equal("Levels", Escena);
        Run("release Level3", "press Level1", "frames 2");
        Assert.Equal("primera", Escena);
        Run("press Escape", "frames 2");
        Assert.Equal("Levels", Escena);
        // Host.Press marks a key as newly down only if it is not already held, so Escape is
        // released before the second press, and from Levels that press returns to Inicio.
        Run("release Escape", "press Escape", "frames 2");
        Assert.Equal("Inicio", Escena);
    }

    [Fact]
    public void AndarSaltarDeslizarYVolver()
    {
        Jugar();
        // Fifty frames of Derecha must carry the player past x 8, leave its y rotation at 0 and
        // set the Andando animator flag.
        Run("press Derecha", "frames 50");
        Vector3 posicion = Jugador.transform.position;
        Assert.True(posicion.x > 8);
        Assert.Equal(0, Jugador.transform.rotation.y);
        Assert.True(Jugador.GetComponent<Animator>().bools["Andando"]);
        // The camera follows within 0.1 on x, and the background offset is x / 702 to five
        // decimals, so x 9 gives about 0.01282.
        Assert.Equal(posicion.x, O("Main Camera").transform.position.x, 0.1);
        Assert.Equal(posicion.x / 702, O("Fondo").GetComponent<Renderer>().material.textureOffset.x, 5);
        Run("release Derecha", "frames 1");
        Assert.Equal(0, Jugador.GetComponent<Rigidbody2D>().velocity.x);
        Assert.False(Jugador.GetComponent<Animator>().bools["Andando"]);
        Run("press LeftArrow", "frames 1", "release LeftArrow", "frames 1");
        Assert.Equal(180, Jugador.transform.rotation.y);
        Run("press UpArrow", "frames 1", "release UpArrow");
        Assert.True(Jugador.GetComponent<Rigidbody2D>().velocity.y > 0);
        // A second UpArrow five frames into the jump must play nothing: Mpvimiento_ojo clip1 is
        // counted once across both presses.
        Run("frames 5", "press UpArrow", "frames 5", "release UpArrow");
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip1"));
        // Unlike the release of Derecha, after RightArrow from x 25 and ten idle frames the x
        // velocity is still expected above 0.
        Run("move \"Ojos(Clone)\" 25 -1.42", "press RightArrow", "frames 20", "release RightArrow", "frames 10");
        Assert.True(Jugador.GetComponent<Rigidbody2D>().velocity.x > 0);
        Run("press Escape", "frames 2");
        Assert.Equal("Levels", Escena);
    }

    [Fact]
    public void LanzarYCambiarDeArma()
    {
        Jugar();
        // Touching the axe pickup arms the player, and Space then throws a HachaJugador copy
        // moving right while the hand sprite goes empty.
        Run("touch \"Ojos(Clone)\" Hacha", "frames 1", "press Space", "frames 2", "release Space");
        Assert.True(O("HachaJugador(Clone)").GetComponent<Rigidbody2D>().velocity.x > 0);
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip3"));
        Assert.Equal("none", SpriteDe("LanzaMano"));
        // Holding Space for 30 frames must not throw again while the axe is away, and within 40
        // more frames it is back in the hand.
        Run("press Space", "frames 30", "release Space");
        Assert.Equal(1, Cuantos("HachaJugador(Clone)"));
        Run("frames 40");
        Assert.Equal("HachaSeleccionado", SpriteDe("LanzaMano"));
        Run("press LeftArrow", "frames 1", "release LeftArrow", "press Space", "frames 2", "release Space");
        // Objects lists the earliest first, so Last picks the newest throw, which must fly left
        // after the turn.
        Assert.True(Host.Objects.Last(o => o.name == "HachaJugador(Clone)").GetComponent<Rigidbody2D>().velocity.x < 0);
        L.lanzaCogida = true;
        // With the spear also taken, each click on ArmaSeleccionada switches weapon, shown both in
        // the hand and on the button.
        Run("click \"Ojos(Clone)\" ArmaSeleccionada", "frames 1");
        Assert.Equal(new[] { "LanzaSeleccionada", "LanzaSeleccionada" }, new[] { "LanzaMano", "ArmaSeleccionada" }.Select(SpriteDe));
        Run("click \"Ojos(Clone)\" ArmaSeleccionada", "frames 1");
        Assert.Equal(new[] { "HachaSeleccionado", "HachaSeleccionado" }, new[] { "LanzaMano", "ArmaSeleccionada" }.Select(SpriteDe));
    }

    [Fact]
    public void ArmasLanzadasGolpean()
    {
        Jugar();
        Mpvimiento_ojo jugador = Jugador.GetComponent<Mpvimiento_ojo>();
        // The axe clone must remove Malo and the spear clone MaloLanza, each playing its own
        // impact clip once.
        Lanzar(jugador.HachaLanzada);
        Run("touch \"HachaJugador(Clone)\" Malo", "frames 1");
        Assert.Null(O("Malo"));
        Assert.Equal(1, Veces("sound LanzamientoHacha.clip1"));
        Lanzar(jugador.LanzaLanzada);
        Run("touch \"LanzaJugador(Clone)\" MaloLanza", "frames 1");
        Assert.Null(O("MaloLanza"));
        Assert.Equal(1, Veces("sound LanzamientoLanza.clip1"));
        GameObject clavada = Lanzar(jugador.HachaLanzada);
        // An axe stuck in Suelo loses its Rigidbody2D by 90 frames and is destroyed within 12
        // more; Assert.True and Assert.False on a GameObject use its bool conversion, true until
        // it is destroyed.
        Host.Touch(clavada, O("Suelo"));
        Run("frames 90");
        Assert.Null(clavada.GetComponent<Rigidbody2D>());
        Assert.True(clavada);
        Run("frames 12");
        Assert.False(clavada);
        // A spear thrown into Cuña must remove it within one frame.
        Host.Touch(Lanzar(jugador.LanzaLanzada), O("Cuña"));
        Run("frames 1");
        Assert.Null(O("Cuña"));
    }

    [Fact]
    public void ObjetosYMarcadores()
    {
        Jugar();
        // One coin, one extra life and the axe in one frame give puntos 2, PuntosInmortal 48,
        // Vidas 7, and the axe both taken and selected.
        Run("touch \"Ojos(Clone)\" Moneda", "touch \"Ojos(Clone)\" Vida", "touch \"Ojos(Clone)\" Hacha", "frames 1");
        Assert.Equal("2", TextoDe("puntos"));
        Assert.Equal("48", TextoDe("PuntosInmortal"));
        Assert.Null(O("Moneda"));
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip5"));
        Assert.Equal("7", TextoDe("Vidas"));
        Assert.Equal(1, Veces("sound NuevaVida.clip1"));
        Assert.True(L.hachaCogida);
        Assert.Same(L.HachaSeleccionado, L.armaseleccionada);
        Assert.Equal("HachaSeleccionado", SpriteDe("LanzaMano"));
    }

    [Fact]
    public void Invencibilidad()
    {
        Jugar();
        // The copy is made before any touch, so one more coin exists besides the named ones.
        GameObject otra = Object.Instantiate(O("Moneda"));
        Run("touch \"Ojos(Clone)\" Moneda");
        // i runs from 1 to 24, which with Moneda makes 25 coins; one coin takes PuntosInmortal
        // from 50 to 48, and 25 × 2 = 50 matches the expected 0.
        for (int i = 1; i < 25; i++)
        {
            Run($"touch \"Ojos(Clone)\" \"Moneda ({i})\"");
        }
        // The copy is touched after the count reaches 0, and 0 is still expected.
        Host.Touch(Jugador, otra);
        Run("frames 10");
        Assert.Equal("0", TextoDe("PuntosInmortal"));
        Assert.Equal(new[] { "anillo", "anillo" }, new[] { "Anillo", "Anillo (1)" }.Select(SpriteDe));
        Assert.NotEqual(0, O("Anillo").transform.rotation.z);
        // Once both rings show, Sierra must not kill: the controller stays and clip2 is not
        // played.
        Run("touch \"Ojos(Clone)\" Sierra", "frames 1");
        Assert.NotNull(Jugador.GetComponent<Mpvimiento_ojo>());
        Assert.Equal(0, Veces("sound Mpvimiento_ojo.clip2"));
        // After 750 frames the counter is back to 50 and the ring is hidden.
        Run("frames 750");
        Assert.Equal("50", TextoDe("PuntosInmortal"));
        Assert.Equal("none", SpriteDe("Anillo"));
    }

    [Fact]
    public void MuerteYReaparicion()
    {
        Jugar();
        GameObject muerto = Jugador;
        // Death removes the collider and the controller within one frame and requests one banner
        // from the ads stub.
        Run("touch \"Ojos(Clone)\" Sierra", "frames 1");
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip2"));
        Assert.Null(muerto.GetComponent<Collider2D>());
        Assert.Null(muerto.GetComponent<Mpvimiento_ojo>());
        Assert.Equal(1, Veces("ad banner requested"));
        // After 151 frames the body is gone, a new player stands at x 5 with lives 6 to 5, and
        // Estado keeps the game paused until PulsadoContinue, which also destroys the banner.
        Run("frames 151");
        Assert.False(muerto);
        Assert.Equal(5, Jugador.transform.position.x);
        Assert.Equal(5, L.numeroVidas);
        Assert.True(O("Estado").activeSelf);
        Assert.True(L.pauseGame);
        Run("click Estado PulsadoContinue");
        Assert.False(L.pauseGame);
        Assert.False(O("Estado").activeSelf);
        Assert.Equal(1, Veces("ad banner destroyed"));
    }

    [Fact]
    public void PuntoDeControl()
    {
        Jugar();
        // Touching the same CheckPoint twice counts once, and after the next death the player
        // respawns at x 40 instead of 5.
        Run("touch \"Ojos(Clone)\" CheckPoint", "frames 1", "touch \"Ojos(Clone)\" CheckPoint", "frames 1");
        Assert.Equal(1, C.checkPoints);
        Run("touch \"Ojos(Clone)\" Sierra", "frames 152");
        Assert.Equal(40, Jugador.transform.position.x);
    }

    [Fact]
    public void Escudo()
    {
        Jugar();
        // The rewarded stub needs a frame to load and a frame after Show to reward, so five frames
        // leave room for both.
        Run("touch \"Ojos(Clone)\" VideoEscudo", "frames 5");
        Assert.Equal(new[] { "escudo", "casco", "casco" }, new[] { "escudo", "casco", "cascoatras" }.Select(SpriteDe));
        GameObject hacha = O("Malo").GetComponent<MovimientoMalo>().HachaLanzada, lanza = O("MaloLanza").GetComponent<MovimientoMalo>().HachaLanzada;
        // Odd blows use the axe and even ones the spear; blow n leaves 5 - n hits, so the third
        // leaves 2, and the shield is lost only at the fifth, with lives still 6.
        for (int golpe = 1; golpe <= 5; golpe++)
        {
            Host.Touch(Lanzar(golpe % 2 == 0 ? lanza : hacha), Jugador);
            Assert.Equal(5 - golpe, L.golpesEscudo);
            Assert.Equal(golpe < 5, L.escudoCogido);
        }
        Assert.Equal(5, Veces("sound Mpvimiento_ojo.clip6"));
        Assert.Equal(6, L.numeroVidas);
        Run("frames 1");
        Assert.Equal("none", SpriteDe("escudo"));
        Assert.Equal(0, Veces("sound Mpvimiento_ojo.clip2"));
        // With the shield gone, the next axe kills, which is the first clip2.
        Host.Touch(Lanzar(hacha), Jugador);
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip2"));
        Run("frames 152", "click Estado PulsadoContinue");
        // With the shield restored by hand at 5 hits, an axe takes it to 4, but Sierra still kills
        // and leaves it at 4.
        L.escudoCogido = true;
        L.golpesEscudo = 5;
        Host.Touch(Lanzar(hacha), Jugador);
        Run("touch \"Ojos(Clone)\" Sierra", "frames 1");
        Assert.Equal(2, Veces("sound Mpvimiento_ojo.clip2"));
        Assert.Equal(4, L.golpesEscudo);
    }

    [Fact]
    public void FinDePartida()
    {
        Jugar();
        // With no lives left, death shows GAMEOVER by 160 frames, one Ojos(Clone) remains, lives
        // stay 0, and 42 frames later Inicio loads.
        L.numeroVidas = 0;
        Run("touch \"Ojos(Clone)\" Sierra", "frames 160");
        Assert.True(O("GAMEOVER").activeSelf);
        Assert.Equal(1, Cuantos("Ojos(Clone)"));
        Assert.Equal(0, L.numeroVidas);
        Run("frames 42");
        Assert.Equal("Inicio", Escena);
    }

    [Fact]
    public void NivelCompletado()
    {
        Jugar();
        // Point x 352, y -5 ends the level: the coin's 2 points go to the total, one level counts
        // as passed and Estado pauses the game.
        Run("touch \"Ojos(Clone)\" Moneda", "move \"Ojos(Clone)\" 352 -5", "frames 2");
        Assert.True(L.LevelTerminado1);
        Assert.Equal(2, L.puntuacionTotal);
        Assert.Equal(1, L.numeroLevelsPasados);
        Assert.True(O("Estado").activeSelf);
        Assert.True(L.pauseGame);
        Assert.Equal("2", TextoDe("NumeroTotalPoints"));
        // Continue saves LevelTerminado1G, shows the interstitial once and returns to Levels with
        // Level2 at CandadoA.
        Run("click Estado PulsadoContinue", "frames 2");
        Assert.Contains("\"LevelTerminado1G\":true", Guardado);
        Assert.Equal(1, Veces("ad interstitial shown"));
        Assert.Equal("Levels", Escena);
        Assert.Equal("CandadoA", SpriteDe("Level2"));
    }

    [Fact]
    public void UltimoNivel()
    {
        // On decima the finish shows THE END, the first Continue switches to CREDITS, and the
        // second saves and goes to Inicio.
        Jugar("decima");
        Run("move \"Ojos(Clone)\" 352 -5", "frames 2");
        Assert.Equal("THE END", TextoDe("GAMEOVER"));
        Assert.True(O("GAMEOVER").activeSelf);
        Run("click Estado PulsadoContinue", "frames 1");
        Assert.False(O("GAMEOVER").activeSelf);
        Assert.Equal("CREDITS", TextoDe("TotalPoints"));
        Run("click Estado PulsadoContinue", "frames 1");
        Assert.Contains("\"LevelTerminado10G\":true", Guardado);
        Assert.Equal("Inicio", Escena);
    }

    [Fact]
    public void Enemigos()
    {
        Jugar();
        Transform malo = O("Malo").transform, jefe = O("MaloMalote").transform;
        // With the player at x 35, after 150 frames Malo faces left within x 30 to 32.9, and after
        // 150 more each enemy has one projectile out, with two throw clips.
        Run("move \"Ojos(Clone)\" 35 -1.42", "frames 150");
        Assert.Equal(180, malo.rotation.y);
        Assert.InRange(malo.position.x, 30, 32.9);
        Run("frames 150");
        Assert.Equal(1, Cuantos("HachaLanzada(Clone)"));
        Assert.Equal(1, Cuantos("LanzaMalo(Clone)"));
        Assert.Equal(2, Veces("sound MovimientoMalo.clip1"));
        // With pauseGame set by hand, Malo must not move for 50 frames.
        L.pauseGame = true;
        float x = malo.position.x;
        Run("frames 50");
        Assert.Equal(x, malo.position.x);
        L.pauseGame = false;
        // Near x 330 the boss turns left and throws a second axe, and with the player above at y 3
        // it rises.
        Run("move \"Ojos(Clone)\" 330 -1.42", "frames 90");
        Assert.Equal(180, jefe.rotation.y);
        Assert.True(jefe.position.x < 340);
        Assert.Equal(2, Cuantos("HachaLanzada(Clone)"));
        Run("move \"Ojos(Clone)\" 336 3", "frames 20");
        Assert.True(jefe.GetComponent<Rigidbody2D>().velocity.y > 0);
        // The boss's axe also sticks in Suelo within one frame and kills on contact.
        GameObject hacha = Lanzar(jefe.GetComponent<MaloMalote>().HachaLanzada);
        Host.Touch(hacha, O("Suelo"));
        Run("frames 1");
        Assert.Null(hacha.GetComponent<Rigidbody2D>());
        Host.Touch(Lanzar(jefe.GetComponent<MaloMalote>().HachaLanzada), Jugador);
        Assert.Equal(1, Veces("sound Mpvimiento_ojo.clip2"));
    }

    [Fact]
    public void PeligrosYPlataformas()
    {
        Jugar();
        // Plataforma at 61.5 after 50 frames and at 60.75 after 25 more is a move of 0.75 / 25 =
        // 0.03 per frame.
        Run("move \"Ojos(Clone)\" 70 -1.42", "frames 50");
        Assert.Equal(61.5, O("Plataforma").transform.position.x, 0.05);
        Assert.Equal(1.5, O("Ascensor").transform.position.y, 0.05);
        Run("frames 25");
        Assert.Equal(60.75, O("Plataforma").transform.position.x, 0.05);
        // After 130 frames at x 110 the saw turns and one ball and one stalactite are out; the
        // stalactite sounds on Suelo and is gone 62 frames later, the ball within 390.
        Run("move \"Ojos(Clone)\" 110 -1.42", "frames 130");
        Assert.NotEqual(0, O("Sierra").transform.rotation.z);
        GameObject bola = O("Bola(Clone)"), estalactita = O("Estalactita(Clone)");
        Assert.Equal(1, Cuantos("Bola(Clone)"));
        Host.Touch(estalactita, O("Suelo"));
        Assert.Equal(1, Veces("sound Estalactitas.clip1"));
        Run("frames 62");
        Assert.False(estalactita);
        Run("frames 390");
        Assert.False(bola);
        GameObject bolas = O("GeneradorBolas").GetComponent<GeneradorBolas>().Bolas, estalactitas = O("GeneradorEstalactitas").GetComponent<GeneradorBolas>().Bolas;
        // Each of the six hazards must kill on contact, one more clip2 each, with a respawn and
        // Continue between them.
        System.Func<GameObject>[] peligros = { () => O("Plataforma"), () => O("Ascensor"), () => O("Sierra"), () => Lanzar(bolas), () => Lanzar(estalactitas), () => O("New Sprite") };
        for (int i = 0; i < peligros.Length; i++)
        {
            Host.Touch(Jugador, peligros[i]());
            Assert.Equal(i + 1, Veces("sound Mpvimiento_ojo.clip2"));
            Run("frames 152", "click Estado PulsadoContinue");
        }
        GameObject caida = Lanzar(bolas);
        Host.Touch(caida, O("New Sprite"));
        Run("frames 1");
        Assert.False(caida);
    }

    [Fact]
    public void VideoConRecompensa()
    {
        // Each level pairs a video pickup with the item it grants and the hand sprite expected;
        // the shield leaves the hand empty.
        foreach ((string nivel, string video, string mano) in new[] { ("primera", "VideoEscudo", "none"), ("segunda", "VideoHacha", "HachaSeleccionado"), ("tercera", "VideoLanza", "LanzaSeleccionada") })
        {
            Reiniciar();
            Jugar(nivel);
            Run($"touch \"Ojos(Clone)\" {video}", "frames 5");
            Assert.Equal(new[] { video == "VideoEscudo", video == "VideoHacha", video == "VideoLanza" }, new[] { L.escudoCogido, L.hachaCogida, L.lanzaCogida });
            Assert.Equal(mano, SpriteDe("LanzaMano"));
        }
        Assert.Equal(3, Veces("sound VideoReward.clip1"));
        Assert.Equal(3, Veces("ad rewarded video shown"));
        Reiniciar();
        Jugar();
        // This is taken from primera before the direct switch to segunda, where the reward must
        // still work and this earlier instance must end with primera false.
        CrearVideoRecompensa anterior = O("VideoReward(Clone)").GetComponent<CrearVideoRecompensa>();
        SceneManager.LoadScene("segunda");
        Run("frames 1", "touch \"Ojos(Clone)\" VideoHacha", "frames 5");
        Assert.True(L.hachaCogida);
        Assert.False(anterior.primera);
    }

    [Fact]
    public void Anuncios()
    {
        Jugar();
        // The ads stub fixes the outcome at request time, so the banner asked for offline fails
        // and the next one, asked for online, loads.
        Application.internetReachability = NetworkReachability.NotReachable;
        Run("touch \"Ojos(Clone)\" Sierra", "frames 152", "click Estado PulsadoContinue");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Run("touch \"Ojos(Clone)\" Sierra", "frames 2");
        Assert.Equal(1, Veces("ad banner failed to load"));
        Assert.Equal(1, Veces("ad banner loaded"));
        // The banner lasts from 497 to 502 frames after that death: 2 + 495 frames without a
        // destroy, and 5 more with one.
        Run("frames 495");
        Assert.Equal(0, Veces("ad banner destroyed"));
        Run("frames 5");
        Assert.Equal(1, Veces("ad banner destroyed"));
        Run("move \"Ojos(Clone)\" 352 -5", "frames 2", "click Estado PulsadoContinue");
        // A load asked for during the two unreachable frames fails; back online, one close and
        // exactly two successful loads are expected in all.
        Application.internetReachability = NetworkReachability.NotReachable;
        Run("frames 2");
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Run("frames 2");
        Assert.Equal(1, Veces("ad interstitial closed"));
        Assert.NotEqual(0, Veces("ad interstitial failed to load"));
        Assert.Equal(2, Veces("ad interstitial loaded"));
        Run("press Escape", "frames 2");
        Assert.Equal("Inicio", Escena);
        // Mobile Ads must be initialised once, though several scenes load.
        Assert.Equal(1, Veces("ad Mobile Ads initialised"));
    }

    [Fact]
    public void ComprobacionDeInternet()
    {
        Jugar();
        // Online for 520 frames shows no FalloConexion; 500 offline frames show it without
        // quitting, and 250 more set Host.Quit.
        Run("frames 520");
        Assert.False(O("FalloConexion").activeSelf);
        Application.internetReachability = NetworkReachability.NotReachable;
        Run("frames 500");
        Assert.True(O("FalloConexion").activeSelf);
        Assert.False(Host.Quit);
        Run("frames 250");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void RuidoDeBolas()
    {
        Jugar();
        AudioSource sonido = Lanzar(O("GeneradorBolas").GetComponent<GeneradorBolas>().Bolas).GetComponent<AudioSource>();
        // On Suelo a ball plays clip1, parting mutes it and a new touch unmutes it, while Pared
        // plays clip2.
        Run("touch \"Bola(Clone)\" Suelo", "frames 2");
        Assert.Equal(1, Veces("sound RuidoBolas.clip1"));
        Run("part \"Bola(Clone)\" Suelo");
        Assert.True(sonido.mute);
        Run("touch \"Bola(Clone)\" Suelo", "frames 2");
        Assert.False(sonido.mute);
        Run("touch \"Bola(Clone)\" Pared");
        Assert.Equal(1, Veces("sound RuidoBolas.clip2"));
    }
}
