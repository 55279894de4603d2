/*
 * An enemy spear launched with the same force as the thrown spear, with the direction taken from
 * the sign of rotation.y and no spin. A layer 8 or 9 hit pins it and starts the 2-second removal.
 * Touching "Ojos(Clone)" while escudoCogido is true stops it and records its name in armaMuerte;
 * every other contact records "noHachaniLanza". Each contact then goes to Caida.Moriresucita on
 * "New Sprite".
 */
using UnityEngine;

public class LanzamientoLanzaMalo : MonoBehaviour
{
    public float rotacion;
    float velocidad = 20500;
    bool choca;
    float tiempo;
    bool tiempodestruccion;
   
    // Start is called before the first frame update
    void Start()
    {



        rotacion = transform.rotation.y;
        if (transform.rotation.y > 0)
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-velocidad, 4000));
        }
        else
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(velocidad, 4000));
        }



    }

    // Update is called once per frame
    void Update()
    {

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


        // This call comes after the armaMuerte assignment, so the value set above is already in
        // place when Moriresucita runs.
        GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);

    }
}
