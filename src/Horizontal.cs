/*
 * Moves the object back and forth along x between its start and a point desplazamiento away: to
 * the right when up is false, to the left when up is true. It moves only while the player clone is
 * within 17 units. Unless the object is tagged "suelo" or "paredes", it passes any colliding
 * object to Caida.Moriresucita.
 */
using UnityEngine;

public class Horizontal : MonoBehaviour {

	// Use this for initialization

    bool final;
    /// <summary>
    /// Start x, captured once in Start; the far end, posicionFinal, is derived from it there too.
    /// </summary>
    float posicionInicial;
    public bool up = false;
    float posicionFinal;
    public float desplazamiento=1.5f;
    public float velocidad = 1.5f;

    void Start () {

        

        posicionInicial = this.transform.position.x;
        // Example: a start x of 10 and a desplazamiento of 1.5 give a posicionFinal of 11.5 when
        // up is false and 8.5 when up is true.
        if (up == false)
        {
            posicionFinal = this.transform.position.x + desplazamiento;
        }
        else
        {
            posicionFinal = this.transform.position.x - desplazamiento;
        }
    }
	
	// Update is called once per frame
	void Update () {

        
        if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x) < 17)
        {
            // Movement also requires desplazamiento > 0; at 0 or below, the object stays still.
            if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x) > -17 && desplazamiento > 0)
            {

                //El desceso a la derecha

                if (up == false)
                {

                    //Hacia la derecha
                    if (transform.position.x < posicionFinal && final == false)
                    {
                        // MoveTowards caps each step at velocidad * deltaTime and never
                        // overshoots, so with velocidad 1.5 a trip of 1.5 takes about one second
                        // each way.
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionFinal, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                    }
                    else
                    {
                        // Reaching the far end sets final, and the return branch below starts
                        // moving back in the same frame.
                        final = true;
                    }
                    //Hacia la izquierda
                    if (transform.position.x > posicionInicial && final == true)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionInicial, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                    }
                    else
                    {
                        // Cleared both at the start point and on every outward frame, because this
                        // else runs whenever the return condition fails.
                        final = false;
                    }

                }

                //Para desplazamiento hacia la izquierda
                if (up == true)
                {

                    //Hacia la izquierda
                    if (transform.position.x > posicionFinal && final == false)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionFinal, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                    }
                    else
                    {
                        final = true;
                    }
                    //Hacia la derecha
                    if (transform.position.x < posicionInicial && final == true)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(posicionInicial, transform.position.y, transform.position.z), velocidad * Time.deltaTime);
                    }
                    else
                    {
                        final = false;
                    }
                }

            }
        }
	}

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // The tag checked is this object's own tag, so floor and wall pieces never report hits.
        if(this.gameObject.tag != "suelo" && this.gameObject.tag != "paredes")
        {
            GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);
        }
    }
}
