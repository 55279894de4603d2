/*
 * An axe projectile. Start pushes it sideways with force 12000 and upward with 4200, and spins it
 * while it flies. On a trigger contact with layer 8 or 9 it sticks in place. On "enemigo" it kills
 * the target. On "MaloMalote" it takes one from that object's NumeroGolpes. In each of these cases
 * tiempodestruccion starts a 2-second countdown before the axe is destroyed. "cuña" objects are
 * removed without stopping it.
 */
using UnityEngine;

public class LanzamientoHacha : MonoBehaviour
{
    public float rotacion;
    float velocidad = 12000;
    bool choca;
    float tiempo;
    bool tiempodestruccion;

    public AudioClip clip1;

    // Start is called before the first frame update
    void Start()
    {

        // rotation.y is the quaternion's y component, not degrees; any positive value sends the
        // axe left, and zero or negative sends it right.
        rotacion = transform.rotation.y;
        if (transform.rotation.y > 0)
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(-velocidad, 4200));
        }
        else
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(velocidad, 4200));
        }




    }

    // Update is called once per frame
    void Update()
    {

        if (!choca)
        {
            // Spinning stops once choca is set, so a stuck axe keeps the angle it landed at.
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
        //suelo borrado saliente y pared
        if ((collision.gameObject.layer == 8) || (collision.gameObject.layer == 9))
        {
            // choca must be set here, because Update stops rotating through the Rigidbody2D that
            // is removed on the next lines.
            choca = true;
            // Removing the body and collider freezes the axe in the surface and stops any further
            // trigger calls.
            Destroy(GetComponent<Rigidbody2D>());
            Destroy(GetComponent<Collider2D>());
            tiempodestruccion = true;


        }

        //muere enemigo
        if (collision.gameObject.tag == "enemigo")
        {
            choca = true;
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0f);
            Destroy(GetComponent<Collider2D>());

            Reproducir(clip1);
            tiempodestruccion = true;
            Destroy(collision.gameObject);

        }


        if (collision.gameObject.tag == "MaloMalote")
        {
            choca = true;
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0f);
            Destroy(GetComponent<Collider2D>());
            Reproducir(clip1);
            tiempodestruccion = true;

            // Each hit lowers the counter by one. With the default NumeroGolpes of 10, the tenth
            // hit reaches 0, which destroys MaloMalote and the object named ParedFinal.
            GameObject.Find("MaloMalote").GetComponent<MaloMalote>().NumeroGolpes = GameObject.Find("MaloMalote").GetComponent<MaloMalote>().NumeroGolpes - 1;

            if (GameObject.Find("MaloMalote").GetComponent<MaloMalote>().NumeroGolpes == 0)
            {
                Destroy(collision.gameObject);
                Destroy(GameObject.Find("ParedFinal"));
            }

        }




        //si cae en una trampa cuña
        if (collision.gameObject.tag == "cuña")
        {
            Destroy(collision.gameObject);
        }
    }





    public void Reproducir(AudioClip clip)
    {

        AudioSource.PlayClipAtPoint(clip, transform.position, 1);
    }

}
