/*
 * A coin pickup. When "Ojos(Clone)" enters the trigger, it adds 2 to Score.puntos on "puntos" and
 * plays clip5 from that object. It also lowers puntosInmortal by 2 while that value is above 0,
 * then destroys the coin.
 */
using UnityEngine;

public class Monedas : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == GameObject.Find("Ojos(Clone)"))
        {
            GameObject.Find("puntos").GetComponent<Score>().puntos= GameObject.Find("puntos").GetComponent<Score>().puntos+2;
            GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().Reproducir(GameObject.Find("Ojos(Clone)").GetComponent<Mpvimiento_ojo>().clip5);
            if (GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().puntosInmortal > 0)
            {
                GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().puntosInmortal = GameObject.Find("PuntosInmortal").GetComponent<InmortalScript>().puntosInmortal - 2;
            }
            Destroy(gameObject);
        }

    }
}
