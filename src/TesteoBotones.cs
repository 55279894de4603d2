/*
 * Shows which level buttons are unlocked, and loads a level's scene while its button is held.
 * Start reads the LevelTerminado1–9 flags from the Levels component on "LevelsVariables" and gives
 * each of the buttons Level2–Level10 one of two sprites. Update polls every frame for Escape and
 * for each button's BotonesLevels.IsHolding, and loads a scene when the matching flag allows it.
 * Every lookup goes through GameObject.Find by name, so "LevelsVariables" and "Level1"–"Level10"
 * must be active in the scene with those components, or the access throws a
 * NullReferenceException.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class TesteoBotones : MonoBehaviour
{
    /// <summary>
    /// CandadoA goes on a button whose preceding level's flag is true; CandadoC goes on it
    /// otherwise.
    /// </summary>
    public Sprite CandadoA;
    public Sprite CandadoC;
    // Start is called before the first frame update
    void Start()
    {
        // Each block pairs flag N with button Level(N+1). For example, LevelTerminado1 true puts
        // CandadoA on Level2, and false puts CandadoC. Level1 is never touched, so it keeps the
        // sprite set in the scene. This runs once, so the sprites show the flags as they were at
        // scene load until the scene is loaded again.
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado1 == true)
        {
            GameObject.Find("Level2").GetComponent<Image>().sprite = CandadoA;
            Debug.Log("abrir candado");
        }
        else
        {
            GameObject.Find("Level2").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado2 == true)
        {
            GameObject.Find("Level3").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level3").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado3 == true)
        {
            GameObject.Find("Level4").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level4").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado4 == true)
        {
            GameObject.Find("Level5").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level5").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado5 == true)
        {
            GameObject.Find("Level6").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level6").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado6 == true)
        {
            GameObject.Find("Level7").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level7").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado7 == true)
        {
            GameObject.Find("Level8").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level8").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado8 == true)
        {
            GameObject.Find("Level9").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level9").GetComponent<Image>().sprite = CandadoC;
        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado9 == true)
        {
            GameObject.Find("Level10").GetComponent<Image>().sprite = CandadoA;
        }
        else
        {
            GameObject.Find("Level10").GetComponent<Image>().sprite = CandadoC;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Escape is checked before the buttons. LoadScene finishes on the next frame, so the
        // checks below still run in this same Update.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("inicio");
        }
        // Level1 needs only IsHolding; no completion flag guards it.
        if (GameObject.Find("Level1").GetComponent<BotonesLevels>().IsHolding == true)
        {
            SceneManager.LoadScene("primera");
        }
        // Buttons 2–10 need both IsHolding and the previous level's flag, the same flag Start used
        // to pick the sprite. For example, holding Level2 while LevelTerminado1 is false does
        // nothing.
        if (GameObject.Find("Level2").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado1 == true)
        {
            SceneManager.LoadScene("segunda");
        }
        if (GameObject.Find("Level3").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado2 == true)
        {
            SceneManager.LoadScene("tercera");
        }
        if (GameObject.Find("Level4").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado3 == true)
        {
            SceneManager.LoadScene("cuarta");
        }
        if (GameObject.Find("Level5").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado4 == true)
        {
            SceneManager.LoadScene("quinta");
        }
        if (GameObject.Find("Level6").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado5 == true)
        {
            SceneManager.LoadScene("sexta");
        }
        if (GameObject.Find("Level7").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado6 == true)
        {
            SceneManager.LoadScene("septima");
        }
        if (GameObject.Find("Level8").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado7 == true)
        {
            SceneManager.LoadScene("octava");
        }
        if (GameObject.Find("Level9").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado8 == true)
        {
            SceneManager.LoadScene("novena");
        }
        // Level10 is gated by LevelTerminado9. No flag after 9 is read anywhere here.
        if (GameObject.Find("Level10").GetComponent<BotonesLevels>().IsHolding == true && GameObject.Find("LevelsVariables").GetComponent<Levels>().LevelTerminado9 == true)
        {
            SceneManager.LoadScene("decima");
        }
    }
}
