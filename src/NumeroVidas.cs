/*
 * Copies the shared life count from Levels into this Text every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumeroVidas : MonoBehaviour
{
    void FixedUpdate()
    {
        GetComponent<Text>().text = GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas.ToString();

    }
}
