/*
 * Spins the object about z at velocidad degrees per second, in one direction or the other by
 * rotacionSentido, only while within 17 units horizontally of the player. Any collision passes the
 * other object to Caida.Moriresucita on "New Sprite".
 */
using UnityEngine;

public class Rotacion360 : MonoBehaviour
{
    public float velocidad = 80;
    public bool rotacionSentido;
    
    // Update is called once per frame
    void Update()
    {
        if (transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x < 17) {
            if (transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x > -17) {
                if (rotacionSentido == false) {
                    transform.Rotate(Vector3.forward * velocidad * Time.deltaTime);
                }

                else {
                    transform.Rotate(Vector3.back * velocidad * Time.deltaTime);
                }
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision) {
        GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);
    }
}
