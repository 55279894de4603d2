/*
 * An enemy axe launched with a small force: 350 sideways and 200 upward, with the side chosen by
 * the sign of rotation.y. It spins until choca is set. It is removed 2 seconds after a layer 8 or
 * 9 hit, or after being stopped by "Ojos(Clone)" while escudoCogido is true. Before handing off,
 * each contact stores a cause in Caida.armaMuerte.
 */
using UnityEngine;

/// <summary>
/// Axe thrown by an enemy or the boss; any trigger it touches goes on to Moriresucita.
/// </summary>
public class LanzamientoHachaMalo : MonoBehaviour
{
    public float rotacion;
    float velocidad = 350;
    bool choca;
    float tiempo;
    bool tiempodestruccion;
  
    // Start is called before the first frame update
    void Start()
    {
        rotacion = transform.rotation.y;
        if (transform.rotation.y > 0)
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-velocidad, 200));
        }
        else
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(velocidad, 200));
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!choca)
        {
            GetComponent<Rigidbody2D>().transform.Rotate(Vector3.back * 800 * Time.deltaTime);
        }
        if (tiempodestruccion)
        {
            tiempo += Time.deltaTime;
            if (tiempo >= 2)
            {
                Destroy(gameObject);
                tiempo = 0;
            }
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if ((collision.gameObject.layer == 8) || (collision.gameObject.layer == 9))
        {
            choca = true;
            Destroy(GetComponent<Rigidbody2D>());
            Destroy(GetComponent<Collider2D>());
            tiempodestruccion = true;
        }
        else if (collision.gameObject.name == "Ojos(Clone)" && GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido)
        {
            // Reached only when the touched object is "Ojos(Clone)" and escudoCogido is true. The
            // axe halts and stores its own name, instead of the "noHachaniLanza" marker used for
            // other contacts.
            choca = true;
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0f);
            Destroy(GetComponent<Collider2D>());

            tiempodestruccion = true;
            GameObject.Find("New Sprite").GetComponent<Caida>().armaMuerte = gameObject.name;
        }
        else
        {
            GameObject.Find("New Sprite").GetComponent<Caida>().armaMuerte = "noHachaniLanza";
        }


        // This runs for all three branches. After a layer 8 or 9 hit, armaMuerte keeps whatever
        // value it held before, because that branch does not set it.
        GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);

    }
}
