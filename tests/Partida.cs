using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, a temporary data folder and a network that is up, and plays
/// through the example's scenes and commands.
/// </summary>
public abstract class Partida : IDisposable
{
    readonly TextWriter consola = Console.Out;
    readonly StringWriter salida = new StringWriter();
    readonly string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    protected Partida()
    {
        Console.SetOut(salida);
        Application.persistentDataPath = carpeta;
        Escenas.Registrar();
        Reiniciar();
    }

    public void Dispose()
    {
        Host.Reset();
        Console.SetOut(consola);
        Directory.Delete(carpeta, true);
    }

    /// <summary>Starts the program again from Inicio, keeping the data folder.</summary>
    protected void Reiniciar()
    {
        Host.Reset();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        SceneManager.LoadScene("Inicio");
        Host.Frame();
    }

    /// <summary>A new game, then the given level.</summary>
    protected void Jugar(string nivel = "primera")
    {
        Run("click Menu CargarPrimera", "frames 1");
        SceneManager.LoadScene(nivel);
        Host.Frame();
    }

    protected static void Run(params string[] comandos) => Array.ForEach(comandos, Comandos.Ejecutar);

    protected string Salida => salida.ToString();

    protected int Veces(string linea) => Salida.Split('\n').Count(l => l.TrimEnd() == linea);

    protected static GameObject O(string nombre) => Host.Objects.FirstOrDefault(o => o.name == nombre);

    protected static int Cuantos(string nombre) => Host.Objects.Count(o => o.name == nombre);

    protected static Levels L => GameObject.Find("LevelsVariables").GetComponent<Levels>();

    protected static Caida C => GameObject.Find("New Sprite").GetComponent<Caida>();

    protected static GameObject Jugador => GameObject.Find("Ojos(Clone)");

    protected static string Escena => SceneManager.GetActiveScene().name;

    protected static string TextoDe(string nombre) => O(nombre).GetComponent<UnityEngine.UI.Text>().text;

    protected static string SpriteDe(string nombre) =>
        (O(nombre).GetComponent<SpriteRenderer>()?.sprite ?? O(nombre).GetComponent<UnityEngine.UI.Image>().sprite)?.name;

    /// <summary>A copy of a prefab that a script holds, as the game throws it, started by one frame.</summary>
    protected static GameObject Lanzar(GameObject prefab)
    {
        GameObject copia = UnityEngine.Object.Instantiate(prefab, new Vector3(5, -1.42f, 0), Quaternion.identity);
        Host.Frame();
        return copia;
    }

    protected static bool[] Terminados => Enumerable.Range(1, 10).Select(i => (bool)typeof(Levels).GetField("LevelTerminado" + i).GetValue(L)).ToArray();

    /// <summary>Reaches the level's end, then presses continue on Estado.</summary>
    protected static void Terminar() => Run("move \"Ojos(Clone)\" 352 -5", "frames 2", "click Estado PulsadoContinue", "frames 2");

    protected string Guardado => File.ReadAllText(Path.Combine(carpeta, "datos.dat"));
}
