using UnityEngine;

/// <summary>
/// Scrolls the background texture with the player's X: every 702 units of player movement shifts it
/// by one full texture width.
/// </summary>
public class MovimientoFondo : MonoBehaviour
{
   

    public float velocidad;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Stops scrolling once lives drop below zero.
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas >= 0)
        {
            velocidad = GameObject.Find("Ojos(Clone)").GetComponent<Rigidbody2D>().position.x / 702;
            GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(velocidad, 0));
        }

    }
}
