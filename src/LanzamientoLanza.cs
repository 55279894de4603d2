/*
 * A spear projectile launched with force 20500 sideways and 4000 upward, with the direction taken
 * from the sign of rotation.y; unlike the axe it never spins. On a layer 8 or 9 trigger it sticks.
 * On "enemigo" it kills the target and plays clip1. On "MaloMalote" it lowers NumeroGolpes, and at
 * 0 it destroys that object and ParedFinal. Each of these cases ends with the Update countdown. A
 * "cuña" object is destroyed without stopping the spear.
 */
using UnityEngine;

public class LanzamientoLanza : MonoBehaviour
{
    public float rotacion;
    float velocidad=20500;
    bool choca;
    float tiempo;
    bool tiempodestruccion;
    public AudioClip clip1;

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
            // The 2-second countdown starts only after OnTriggerEnter2D sets tiempodestruccion; a
            // spear that touches nothing is never removed here.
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
            choca = true;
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

            // The counter is found by object name rather than through collision, and the zero
            // check below reads that same named object again.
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

        // PlayClipAtPoint plays from a temporary audio object at full volume, so the sound keeps
        // playing after the spear itself is destroyed.
        AudioSource.PlayClipAtPoint(clip, transform.position, 1);
    }

}
