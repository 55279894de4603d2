/*
 * Moves this object up and down between its start height and a point desplazamiento away: above
 * when up is false, below when up is true. It moves only while its x is within 17 units of
 * "Ojos(Clone)". The field final marks the return leg. Any collision is passed to
 * Caida.Moriresucita on "New Sprite".
 */
using UnityEngine;

public class Lineal : MonoBehaviour
{
    public float desplazamiento=1.5f;
    public float velocidad =1.5f;
    bool final;
    private float posicionInicial;
    public bool up;
    float posicionFinal;

    // Start is called before the first frame update
    void Start()
    {
        // Example: a start y of 2 with desplazamiento 1.5 gives posicionFinal 3.5 when up is
        // false, or 0.5 when up is true.
        posicionInicial = transform.position.y;
        if (!up)
        {
            posicionFinal = transform.position.y + desplazamiento;
        }
        if (up)
        {
           posicionFinal = transform.position.y -desplazamiento;
        }
    }

    // Update is called once per frame
    void Update()
    {  if ((transform.position.x-GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x <17))
        {
            // A zero or negative desplazamiento keeps the object still, because this test then
            // fails.
            if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x > -17) && (desplazamiento>0))
            {
                if (!up)
                {
                    // MoveTowards stops exactly at posicionFinal. On the next frame this test
                    // fails, the else sets final, and the return move starts in that same call.
                    if (transform.position.y < posicionFinal && !final)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, posicionFinal, transform.position.z), velocidad * Time.deltaTime);


                    }
                    else
                    {
                        final = true;
                    }
                    if (transform.position.y > posicionInicial && final)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, posicionInicial, transform.position.z), velocidad * Time.deltaTime);


                    }
                    else
                    {
                        // This else also runs on every outbound frame, where final is already
                        // false; it only matters when the return leg reaches posicionInicial.
                        final = false;
                    }
                }
                if (up)
                {
                    if (transform.position.y > posicionFinal && !final)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, posicionFinal, transform.position.z), velocidad * Time.deltaTime);


                    }
                    else
                    {
                        final = true;
                    }
                    if (transform.position.y < posicionInicial && final)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, posicionInicial, transform.position.z), velocidad * Time.deltaTime);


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
        GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);
    }
}
