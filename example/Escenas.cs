/*
 * Registers one builder per scene name in Host.Scenes, and each builder creates by name the
 * objects and components the game scripts look up, with blank named sprites and clips. Every
 * builder makes LevelsVariables through Variables. A level build first makes its prefabs and
 * records them in the static prefabs list. It then places the level's objects at fixed positions,
 * links the references the scripts hold, and hides the three panels. Last, it gives every empty
 * sound field a blank clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects as the engine would load them from its scene files (../shared/scenes.md):
/// only what the scripts look up or a job needs, with blank sprites and clips.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// Each name is registered as its own scene, and a level's index here also picks its
    /// reward-video object.
    /// </summary>
    static readonly string[] Niveles = { "primera", "segunda", "tercera", "cuarta", "quinta", "sexta", "septima", "octava", "novena", "decima" };

    // One set of weapon sprites, as one asset shared by Levels, the player and the projectiles.
    static readonly Sprite ningunaArma = Asset<Sprite>("ningunaArma"), hacha = Asset<Sprite>("HachaSeleccionado"),
        lanza = Asset<Sprite>("LanzaSeleccionada"), none = Asset<Sprite>("none");
    /// <summary>
    /// Sonidos visits these along with the scene's objects; because the list is static it is
    /// cleared at the start of each level build, or a previous level's prefabs would be visited
    /// again.
    /// </summary>
    static readonly List<GameObject> prefabs = new List<GameObject>();

    public static void Registrar()
    {
        Host.Scenes["Inicio"] = EscenaInicio;
        Host.Scenes["Levels"] = EscenaLevels;
        foreach (string nivel in Niveles)
        {
            // Each foreach pass has its own nivel, so every lambda builds the level it was
            // registered for, not the last one.
            Host.Scenes[nivel] = () => EscenaNivel(nivel);
        }
    }

    static void EscenaInicio()
    {
        Variables();
        new GameObject("Anuncios").AddComponent<CargaAnuncios>();
        new GameObject("MobileAds").AddComponent<CargarMobileInitialice>();
        new GameObject("Menu").AddComponent<NewGameExit>();
        new GameObject("Placeholder").AddComponent<Text>();
        new GameObject("TextoNombre").AddComponent<Text>().text = "";
    }

    static void EscenaLevels()
    {
        Variables();
        TesteoBotones selector = new GameObject("Selector").AddComponent<TesteoBotones>();
        selector.CandadoA = Asset<Sprite>("CandadoA");
        selector.CandadoC = Asset<Sprite>("CandadoC");
        for (int i = 1; i <= 10; i++)
        {
            GameObject boton = new GameObject("Level" + i);
            boton.AddComponent<Image>();
            boton.AddComponent<BotonesLevels>();
        }
    }

    static void EscenaNivel(string nivel)
    {
        prefabs.Clear();
        GameObject hachaMalo = Proyectil<LanzamientoHachaMalo>("HachaLanzada", 1), lanzaMalo = Proyectil<LanzamientoLanzaMalo>("LanzaMalo", 20);
        GameObject ojos = Prefab("Ojos");
        Mpvimiento_ojo movimiento = ojos.AddComponent<Mpvimiento_ojo>();
        movimiento.HachaLanzada = Proyectil<LanzamientoHacha>("HachaJugador", 20);
        movimiento.LanzaLanzada = Proyectil<LanzamientoLanza>("LanzaJugador", 20);
        movimiento.HachaSeleccionado = hacha;
        movimiento.LanzaSeleccionada = lanza;
        movimiento.ningunaArma = ningunaArma;
        movimiento.none = none;
        movimiento.escudo = Asset<Sprite>("escudo");
        movimiento.casco = Asset<Sprite>("casco");
        // The ground check point is the player's own transform, so ground overlaps are tested
        // where the player stands.
        movimiento.comprobadorSuelo = ojos.transform;
        // Masks select layers by bit: 1 << 8 is 256 and matches Suelo, built on layer 8, and 1 <<
        // 10 is 1024 and matches Hielo on layer 10. Pared and ParedFinal, on layer 9, match
        // neither.
        movimiento.masklayer = 1 << 8;
        movimiento.masklayer1 = 1 << 10;
        // Cuerpo already adds a box collider, so the player has both a box and a circle.
        Cuerpo(ojos, 30).AddComponent<CircleCollider2D>();
        GameObject bola = Prefab("Bola");
        bola.AddComponent<Bolas>();
        bola.AddComponent<RuidoBolas>();
        bola.AddComponent<AudioSource>();
        // At 3 units a second and the stub's fixed 0.02 s step, the ball prefab moves 0.06 units
        // right per frame.
        bola.AddComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
        bola.AddComponent<CircleCollider2D>();
        GameObject estalactita = Prefab("Estalactita");
        estalactita.AddComponent<Estalactitas>();
        estalactita.AddComponent<Rigidbody2D>();
        estalactita.AddComponent<BoxCollider2D>();
        GameObject video = Prefab("VideoReward");
        video.AddComponent<CrearVideoRecompensa>();

        Variables();
        new GameObject("Anuncios").AddComponent<CargaAnuncios>();
        // A 400 by 2 box centred at (178, -15) spans x from -22 to 378 below the ground. It holds
        // Caida, which gets the player prefab here and the Estado, GAMEOVER and FalloConexion
        // objects further down.
        Caida caida = Caja(Objeto("New Sprite", 178, -15), 400, 2).AddComponent<Caida>();
        caida.Ojos = ojos;
        // Tagged MainCamera so Camera.main finds it while it is active.
        GameObject camara = Objeto("Main Camera", 5, 0, tag: "MainCamera");
        camara.AddComponent<Camera>();
        camara.AddComponent<Camara>().Ojos = ojos;
        camara.AddComponent<Escalar2D>();
        GameObject fondo = new GameObject("Fondo");
        fondo.AddComponent<Renderer>();
        fondo.AddComponent<MovimientoFondo>();
        Texto("puntos").AddComponent<Score>();
        Texto("Vidas").AddComponent<NumeroVidas>();
        InmortalScript inmortal = Texto("PuntosInmortal").AddComponent<InmortalScript>();
        inmortal.anillo = Asset<Sprite>("anillo");
        inmortal.none = none;
        new GameObject("Anillo").AddComponent<SpriteRenderer>();
        new GameObject("Anillo (1)").AddComponent<SpriteRenderer>();
        new GameObject("Banner").AddComponent<CrearBanner>();
        caida.Estado = new GameObject("Estado");
        caida.Estado.AddComponent<DatosTotales>();
        caida.Estado.AddComponent<BotonEstado>().Estado = caida.Estado;
        foreach (string texto in new[] { "TotalPoints", "NumeroTotalPoints", "CheckPoints", "NumeroCheckPoints", "TotalLevels", "ValorTotalLevels" })
        {
            Texto(texto);
        }
        caida.GameOver = Texto("GAMEOVER");
        caida.falloConexion = new GameObject("FalloConexion");
        foreach (string control in new[] { "Derecha", "Izquierda", "Jump", "Fire" })
        {
            new GameObject(control).AddComponent<EventosBotones>();
        }
        new GameObject("ArmaSeleccionada").AddComponent<Image>();
        foreach (string mano in new[] { "LanzaMano", "escudo", "casco", "cascoatras" })
        {
            new GameObject(mano).AddComponent<SpriteRenderer>();
        }
        // The ground is 360 wide centred at x 178, so it runs from -2 to 358, past ParedFinal at
        // 348.
        Caja(Objeto("Suelo", 178, -2, 8), 360, 0.8f);
        Caja(Objeto("Hielo", 25, -2, 10), 10, 0.8f);
        Caja(Objeto("Pared", 70, 0, 9, "paredes"), 1, 4);
        for (int i = 0; i < 25; i++)
        {
            // Coins are named Moneda, then Moneda (1) to Moneda (24), 0.5 apart from x 7 to 7 + 24
            // × 0.5 = 19.
            Trigger(Objeto(i == 0 ? "Moneda" : "Moneda (" + i + ")", 7 + i * 0.5f, 0)).AddComponent<Monedas>();
        }
        Trigger(Objeto("Vida", 9, 1)).AddComponent<NuevaVida>();
        Trigger(Objeto("Hacha", 10, 1)).AddComponent<CogerHacha>();
        string[] videos = { "VideoEscudo", "VideoHacha", "VideoLanza" };
        // The index modulo 3 picks the reward: primera (0) gets VideoEscudo, segunda VideoHacha,
        // tercera VideoLanza, and cuarta (3) starts over with VideoEscudo.
        Trigger(Objeto(videos[Array.IndexOf(Niveles, nivel) % 3], 12, 1)).AddComponent<VideoReward>().videoreward = video;
        Trigger(Objeto("CheckPoint", 40, 0)).AddComponent<CheckPoint>();
        Malo("Malo", 30, 3, hachaMalo);
        Malo("MaloLanza", 50, 0, lanzaMalo);
        // The boss stands at the enemies' y, throws the same axe prefab as Malo and tests the
        // ground with the player's layer masks.
        GameObject jefe = Objeto("MaloMalote", 340, -1.42f, tag: "MaloMalote");
        MaloMalote malote = jefe.AddComponent<MaloMalote>();
        malote.HachaLanzada = hachaMalo;
        malote.comprobadorSuelo = jefe.transform;
        malote.masklayer = 1 << 8;
        malote.masklayer1 = 1 << 10;
        Cuerpo(jefe, 100);
        Caja(Objeto("ParedFinal", 348, 0, 9), 1, 6);
        Caja(Objeto("Plataforma", 60, 0), 3, 0.5f).AddComponent<Horizontal>();
        Caja(Objeto("Ascensor", 80, 0), 3, 0.5f).AddComponent<Lineal>();
        Caja(Objeto("Sierra", 100, -1), 1, 1).AddComponent<Rotacion360>();
        Objeto("GeneradorBolas", 110, 1).AddComponent<GeneradorBolas>().Bolas = bola;
        Objeto("GeneradorEstalactitas", 120, 5).AddComponent<GeneradorBolas>().Bolas = estalactita;
        Caja(Objeto("Cuña", 160, -1.5f, tag: "cuña"), 1, 1);
        // These are hidden only after Caida holds its references to them, since GameObject.Find
        // skips inactive objects.
        caida.Estado.SetActive(false);
        caida.GameOver.SetActive(false);
        caida.falloConexion.SetActive(false);
        foreach (GameObject objeto in Host.Objects.Concat(prefabs))
        {
            Sonidos(objeto);
        }
    }

    /// <summary>
    /// Every scene gets a new LevelsVariables with the shared weapon sprites and an empty player
    /// name.
    /// </summary>
    static void Variables()
    {
        Levels levels = new GameObject("LevelsVariables").AddComponent<Levels>();
        levels.ningunaArma = ningunaArma;
        levels.HachaSeleccionado = hacha;
        levels.LanzaSeleccionada = lanza;
        levels.nombreJugador = "";
    }

    /// <summary>
    /// Each call makes a new object, so two calls with one name give two assets that are unequal
    /// under Object's ==. For this reason a shared sprite must be made once and kept.
    /// </summary>
    static T Asset<T>(string nombre) where T : UnityEngine.Object, new() => new T { name = nombre };

    static GameObject Objeto(string nombre, float x, float y, int capa = 0, string tag = "Untagged")
    {
        GameObject objeto = new GameObject(nombre) { layer = capa, tag = tag };
        objeto.transform.position = new Vector3(x, y, 0);
        return objeto;
    }

    static GameObject Prefab(string nombre)
    {
        GameObject prefab = Host.Prefab(nombre);
        prefabs.Add(prefab);
        return prefab;
    }

    static GameObject Proyectil<T>(string nombre, float masa) where T : Component, new()
    {
        GameObject proyectil = Trigger(Prefab(nombre));
        proyectil.AddComponent<T>();
        proyectil.AddComponent<Rigidbody2D>().mass = masa;
        return proyectil;
    }

    static void Malo(string nombre, float x, float desplazamiento, GameObject arma)
    {
        MovimientoMalo movimiento = Cuerpo(Objeto(nombre, x, -1.42f, tag: "enemigo"), 1).AddComponent<MovimientoMalo>();
        movimiento.desplazamiento = desplazamiento;
        movimiento.HachaLanzada = arma;
    }

    static GameObject Cuerpo(GameObject objeto, float masa)
    {
        objeto.AddComponent<Rigidbody2D>().mass = masa;
        objeto.AddComponent<Animator>();
        objeto.AddComponent<BoxCollider2D>();
        return objeto;
    }

    static GameObject Texto(string nombre)
    {
        GameObject texto = new GameObject(nombre);
        texto.AddComponent<Text>();
        return texto;
    }

    static GameObject Caja(GameObject objeto, float ancho, float alto)
    {
        objeto.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
        return objeto;
    }

    static GameObject Trigger(GameObject objeto)
    {
        objeto.AddComponent<BoxCollider2D>().isTrigger = true;
        return objeto;
    }

    // Every sound field left empty gets a blank clip named after its script and field.
    static void Sonidos(GameObject objeto)
    {
        // Only public fields are seen, and a field that already holds a clip is left alone, so
        // running this twice changes nothing.
        foreach (MonoBehaviour script in objeto.GetComponents<MonoBehaviour>())
        {
            foreach (FieldInfo campo in script.GetType().GetFields().Where(c => c.FieldType == typeof(AudioClip) && c.GetValue(script) == null))
            {
                campo.SetValue(script, Asset<AudioClip>(script.GetType().Name + "." + campo.Name));
            }
        }
    }
}
