/*
 * Handles the continue button on the status panel, choosing its branch from the game-state flags
 * on the Caida component. After the final win, the first press replaces the summary labels with a
 * credits screen, and the second press clears the pause and win flags, saves, and loads the
 * "Inicio" scene. After a passed level, it unpauses, saves, shows an interstitial ad if one is
 * loaded, and then loads the "Levels" scene. Otherwise it only unpauses, hides the panel and
 * destroys the banner if one is loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonEstado : MonoBehaviour {

    public GameObject Estado;
    /// <summary>
    /// Stays false until the credits are shown, so the next press leaves for the start scene.
    /// </summary>
    bool segundaPulsacion;

	

    public void PulsadoContinue()
    {
        // ganadorpartida is checked before levelPasado, so it wins when both are set.
        if (GameObject.Find("New Sprite").GetComponent<Caida>().ganadorpartida == true)
        {
            if (segundaPulsacion==false)
            {
                if (GameObject.Find("GAMEOVER") != null)
                {
                    GameObject.Find("GAMEOVER").SetActive(false);
                }
                GameObject.Find("Estado").GetComponent<DatosTotales>().enabled = false;
                GameObject.Find("TotalPoints").GetComponent<Text>().fontSize = 48;
                GameObject.Find("TotalPoints").GetComponent<Text>().text = "CREDITS";
                GameObject.Find("NumeroTotalPoints").GetComponent<Text>().fontSize = 34;
                GameObject.Find("NumeroTotalPoints").GetComponent<Text>().text = "Program&Design";
                GameObject.Find("CheckPoints").GetComponent<Text>().text = "Carlos Ibarra";
                GameObject.Find("NumeroCheckPoints").GetComponent<Text>().fontSize = 34;
                GameObject.Find("NumeroCheckPoints").GetComponent<Text>().text = "Drawings";
                GameObject.Find("TotalLevels").GetComponent<Text>().text = "Marta Roldán";
                GameObject.Find("ValorTotalLevels").GetComponent<Text>().text = " ";
                segundaPulsacion = true;

            }
            else
            {
                GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame = false;
                GameObject.Find("New Sprite").GetComponent<Caida>().ganadorpartida = false;
                GameObject.Find("LevelsVariables").GetComponent<Levels>().GuardarDatosMem(false);
                UnityEngine.SceneManagement.SceneManager.LoadScene("Inicio");
            }

        }       
        else if (GameObject.Find("New Sprite").GetComponent<Caida>().levelPasado == true) {

            
            GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame = false;
            GameObject.Find("LevelsVariables").GetComponent<Levels>().GuardarDatosMem(false);
            // The flag is cleared and the ad is shown before LoadScene runs, so a loaded
            // interstitial appears as the level menu loads.
            if (GameObject.Find("Anuncios").GetComponent<CargaAnuncios>().interstitial.IsLoaded())
            {
                GameObject.Find("Anuncios").GetComponent<CargaAnuncios>().interestitialCargado = false;
                GameObject.Find("Anuncios").GetComponent<CargaAnuncios>().interstitial.Show();
            }
            UnityEngine.SceneManagement.SceneManager.LoadScene("Levels");


        }
        else
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().pauseGame = false;
            Estado.SetActive(false);
            // Destroy is called only while bannerCargado is true, and the flag is then reset, so a
            // later press does not destroy the same banner again.
            if (GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado==true)
            {
                GameObject.Find("Banner").GetComponent<CrearBanner>().bannerView.Destroy();
               GameObject.Find("Banner").GetComponent<CrearBanner>().bannerCargado = false;
            }
            
        }
    }
}
