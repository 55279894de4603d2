/*
 * Each frame, copies the total score, Caida's checkpoint count and the number of levels passed
 * into three UI Text objects found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class DatosTotales : MonoBehaviour {
	// Update is called once per frame

	void Update () {

        GameObject.Find("NumeroTotalPoints").GetComponent<Text>().text = GameObject.Find("LevelsVariables").GetComponent<Levels>().puntuacionTotal.ToString();
        GameObject.Find("NumeroCheckPoints").GetComponent<Text>().text = GameObject.Find("New Sprite").GetComponent<Caida>().checkPoints.ToString();
        GameObject.Find("ValorTotalLevels").GetComponent<Text>().text = GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroLevelsPasados.ToString();
    }
}
