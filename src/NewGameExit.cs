/*
 * Menu screen logic. On start it loads saved data into the shared Levels component; each frame it
 * quits on Escape and shows the saved player name in the placeholder. Its public handlers start a
 * new game, continue, rename the player, quit or open the policies page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class NewGameExit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameObject.Find("LevelsVariables").GetComponent<Levels>().CargarDatosMem();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Only a non-empty saved name replaces the placeholder text, and it is rewritten every
        // frame.
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().nombreJugador != string.Empty) {
            GameObject.Find("Placeholder").GetComponent<Text>().text = GameObject.Find("LevelsVariables").GetComponent<Levels>().nombreJugador;
        }
    }

    public void CargarPrimera()
    {
        // A new game resets the shared state: all ten level flags false; score, start, checkpoint
        // and level counters at 0; six lives; no weapons or shield; selection none. It then opens
        // the Levels scene. Nothing is saved here.
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado1 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado2 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado3 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado4 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado5 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado6 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado7 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado8 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado9 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado10 = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal = 0;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().InicioPartida = 0;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroCheckPointsTotal = 0;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados = 0;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas = 6;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().arcoCogido = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().activarTodasArmas = false;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = GameObject.Find("LevelsVariables").GetComponent<Levels>().ningunaArma;
        SceneManager.LoadScene("Levels");
    }

    public void Salir()
    {
        Application.Quit();
    }

    public void Continue()
    {
        // Stored data is reloaded into Levels before the scene change.
        GameObject.Find("LevelsVariables").GetComponent<Levels>().CargarDatosMem();
        SceneManager.LoadScene("Levels");
    }

    public void CambioNombre() {
        // The typed name is stored in Levels and saved at once.
        GameObject.Find("LevelsVariables").GetComponent<Levels>().nombreJugador = GameObject.Find("TextoNombre").GetComponent<Text>().text;
        GameObject.Find("LevelsVariables").GetComponent<Levels>().GuardarDatosMem(true);
    }


    public void AccesoPoliticas() {
        // Opens the policies page in the system browser.
        Application.OpenURL("http://www.studio.example/policies/");
    }


}
