/*
 * Keeps game progress in one instance that survives scene loads. GuardarDatosMem copies the level
 * flags, counters, weapon flags and player name into DatosPartida, then writes them as UTF-8 JSON
 * to datos.dat under persistentDataPath. CargarDatosMem reads that file back, or resets to a new
 * game when no file exists. Update pushes armaseleccionada into the ArmaSeleccionada image
 * whenever that object is present.
 */
using UnityEngine;

using System.IO;//la ruta

using UnityEngine.EventSystems;

public class Levels : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, before the duplicate check, so it is ready for both save methods.
    /// </summary>
    string rutaarchivo;
    /// <summary>
    /// The other scripts in this document look this object up with
    /// GameObject.Find("LevelsVariables") instead of using this field.
    /// </summary>
    public static Levels levels;

    public bool LevelTerminado6;
    public bool LevelTerminado7;
    public bool LevelTerminado8;
    public bool LevelTerminado9;

    public bool LevelTerminado10;

    public int puntuacionTotal;
    public int InicioPartida;
    public int numeroCheckPointsTotal;
    public int numeroLevelsPasados;

    public int numeroVidas;

    public bool hachaCogida;
    public bool lanzaCogida;
    public bool arcoCogido;
    public bool escudoCogido;
    public Sprite armaseleccionada;
    public Sprite ningunaArma;
    public Sprite HachaSeleccionado;
    public Sprite LanzaSeleccionada;
    public bool activarTodasArmas = true;

    public string videoArma;

    public string nombreJugador;

    public bool pauseGame;
    public int golpesEscudo = 5;
    FileStream file;

    /// <summary>
    /// These five fields start true, but CargarDatosMem sets them false when no save file exists,
    /// so their value depends on whether a load has run.
    /// </summary>
    public bool LevelTerminado1 = true;
    public bool LevelTerminado2 = true;
    public bool LevelTerminado3 = true;
    public bool LevelTerminado4 = true;
    public bool LevelTerminado5 = true;

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    // Update is called once per frame
    void Update()
    {
        // The check skips scenes that have no ArmaSeleccionada object; without it, GetComponent
        // would be called on null.
        if (GameObject.Find("ArmaSeleccionada"))
        {
            GameObject.Find("ArmaSeleccionada").GetComponent<UnityEngine.UI.Image>().sprite = armaseleccionada;
        }
    }

    private void Awake()
    {
        rutaarchivo = Application.persistentDataPath + "/datos.dat";
        // The first Levels to wake claims the static slot and lives through scene changes. Any
        // later copy, such as one placed in a reloaded scene, destroys its own GameObject.
        if (levels == null)
        {
            levels = this;
            DontDestroyOnLoad(gameObject);

        }
        else if (levels != this)
        {
            Destroy(gameObject);
        }

    }

    public void GuardarDatosMem(bool solonombre)
    {
        Debug.Log(Application.persistentDataPath);
        // File.Create truncates an existing save, so each call replaces the whole file.
        file = File.Create(rutaarchivo);

        DatosPartida data = new DatosPartida();
        data.LevelTerminado1G = LevelTerminado1;
        data.LevelTerminado2G = LevelTerminado2;
        data.LevelTerminado3G = LevelTerminado3;
        data.LevelTerminado4G = LevelTerminado4;
        data.LevelTerminado5G = LevelTerminado5;
        data.LevelTerminado6G = LevelTerminado6;
        data.LevelTerminado7G = LevelTerminado7;
        data.LevelTerminado8G = LevelTerminado8;
        data.LevelTerminado9G = LevelTerminado9;
        data.LevelTerminado10G = LevelTerminado10;
        data.puntuacionTotalG = puntuacionTotal;
        data.InicioPartidaG = InicioPartida;
        data.numeroCheckPointsTotalG = numeroCheckPointsTotal;
        data.numeroLevelsPasadosG = numeroLevelsPasados;
        data.numeroVidasG = numeroVidas;
        data.hachaCogidaG = hachaCogida;
        data.lanzaCogidaG = lanzaCogida;
        data.arcoCogidoG = arcoCogido;
        data.escudoCogidoG = escudoCogido;
        data.golpesEscudoG = golpesEscudo;
        data.nombreJugadorG = nombreJugador;
        // JsonUtility writes the public fields of the Serializable DatosPartida. The sprites are
        // not saved; CargarDatosMem rebuilds the selection from the weapon flags.
        byte[] contenido = System.Text.Encoding.UTF8.GetBytes(JsonUtility.ToJson(data));
        file.Write(contenido, 0, contenido.Length);
        file.Close();


    }

    public void CargarDatosMem()
    {
       
        if (File.Exists(rutaarchivo))
        {
            // Any field missing from the JSON keeps the DatosPartida default: false, 0 or null.
            DatosPartida data = JsonUtility.FromJson<DatosPartida>(File.ReadAllText(rutaarchivo));

            LevelTerminado1 = data.LevelTerminado1G;
            LevelTerminado2 = data.LevelTerminado2G;
            LevelTerminado3 = data.LevelTerminado3G;
            LevelTerminado4 = data.LevelTerminado4G;
            LevelTerminado5 = data.LevelTerminado5G;
            LevelTerminado6 = data.LevelTerminado6G;
            LevelTerminado7 = data.LevelTerminado7G;
            LevelTerminado8 = data.LevelTerminado8G;
            LevelTerminado9 = data.LevelTerminado9G;
            LevelTerminado10 = data.LevelTerminado10G;
            puntuacionTotal = data.puntuacionTotalG;
            InicioPartida = data.InicioPartidaG;
            numeroCheckPointsTotal = data.numeroCheckPointsTotalG;
            numeroLevelsPasados = data.numeroLevelsPasadosG;
            numeroVidas = data.numeroVidasG;
            hachaCogida = data.hachaCogidaG;
            lanzaCogida = data.lanzaCogidaG;
            arcoCogido = data.arcoCogidoG;
            escudoCogido = data.escudoCogidoG;
            golpesEscudo = data.golpesEscudoG;
            
            nombreJugador = data.nombreJugadorG;

            // The lance sprite overrides the axe sprite. For example, if both hachaCogida and
            // lanzaCogida are true, the result is LanzaSeleccionada.
            armaseleccionada = ningunaArma;
            if (hachaCogida)
            {
                armaseleccionada = HachaSeleccionado;
            }
            if (lanzaCogida)
            {
                armaseleccionada = LanzaSeleccionada;

            }
        }

        else
        {
            // With no save file this is a new game: every level flag false, counters 0, six lives,
            // no weapons and golpesEscudo at 5. nombreJugador is left as it was.
            LevelTerminado1 = false;
            LevelTerminado2 = false;
            LevelTerminado3 = false;
            LevelTerminado4 = false;
            LevelTerminado5 = false;
            LevelTerminado6 = false;
            LevelTerminado7 = false;
            LevelTerminado8 = false;
            LevelTerminado9 = false;
            LevelTerminado10 = false;
            puntuacionTotal = 0;
            InicioPartida = 0;
            numeroCheckPointsTotal = 0;
            numeroLevelsPasados = 0;
            numeroVidas = 6;
            hachaCogida = false;
            lanzaCogida = false;
            arcoCogido = false;
            escudoCogido = false;
            golpesEscudo = 5;
            armaseleccionada = ningunaArma;
        }


    }
    /// <summary>
    /// Each saved field has a G suffix; renaming one changes its JSON key, and older files would
    /// then load that field as its default.
    /// </summary>
    [System.Serializable]
    class DatosPartida
    {
        public bool LevelTerminado1G;
        public bool LevelTerminado2G;
        public bool LevelTerminado3G;
        public bool LevelTerminado4G;
        public bool LevelTerminado5G;
        public bool LevelTerminado6G;
        public bool LevelTerminado7G;
        public bool LevelTerminado8G;
        public bool LevelTerminado9G;
        public bool LevelTerminado10G;
        public int puntuacionTotalG;

        public int InicioPartidaG;
        public int numeroCheckPointsTotalG;
        public int numeroLevelsPasadosG;
        public int numeroVidasG;
        public bool hachaCogidaG;
        public bool lanzaCogidaG;
        public bool arcoCogidoG;
        public bool escudoCogidoG;

        public int golpesEscudoG;
        public string nombreJugadorG;
    }
}
