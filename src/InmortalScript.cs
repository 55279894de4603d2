/*
 * Runs a meter that fills back to 50 and counts down to a timed state. Every frame it writes
 * puntosInmortal into the Text on "PuntosInmortal". When the meter on that object reaches 0, it
 * shows the anillo sprite on both ring objects, spins them and sets inmortalActivado. Once that
 * flag has been set for more than 15 seconds, the rings are cleared and the meter is reset.
 * Monedas takes 2 points per coin, so 25 coins bring 50 to exactly 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class InmortalScript : MonoBehaviour
{    
    public int puntosInmortal=50;
    public GameObject InmortalActive;

    public Sprite anillo;
    public Sprite none;
    public bool inmortalActivado;
    private float tiempoInmortal;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        GameObject.Find("PuntosInmortal").GetComponent<Text>().text = puntosInmortal.ToString();

        if (inmortalActivado)
        {
            tiempoInmortal += Time.deltaTime;

            // At 60 frames per second deltaTime is about 0.0167, so the state ends after roughly
            // 900 frames.
            if (tiempoInmortal > 15)
            {
                tiempoInmortal = 0;
                inmortalActivado = false;
                GameObject.Find("Anillo").GetComponent<SpriteRenderer>().sprite = none;
                GameObject.Find("Anillo (1)").GetComponent<SpriteRenderer>().sprite =none;
                // Setting the meter back to 50 makes the zero test below fail on the next frame,
                // so the rings stay hidden until the meter is spent again.
                puntosInmortal = 50;
            }
        }

        if (GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().puntosInmortal == 0)
        {
            GameObject.Find("Anillo").GetComponent<SpriteRenderer>().sprite = anillo;
            GameObject.Find("Anillo (1)").GetComponent<SpriteRenderer>().sprite = anillo;
            GameObject.Find("Anillo").GetComponent<Transform>().transform.Rotate(Vector3.forward * 300 * Time.deltaTime);
            GameObject.Find("Anillo (1)").GetComponent<Transform>().transform.Rotate(Vector3.forward * 300 * Time.deltaTime);
            GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().inmortalActivado = true;
        }

    }
}
