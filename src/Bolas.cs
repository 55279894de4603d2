/*
 * A ball that passes whatever it collides with to Caida.Moriresucita and destroys itself nine
 * seconds after it starts ticking.
 */
using UnityEngine;

public class Bolas : MonoBehaviour {

    float cuentaSegundos;

    void OnCollisionEnter2D(Collision2D collision)
    {
        GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);
    }
    void FixedUpdate () {

        cuentaSegundos += Time.deltaTime;
        if (cuentaSegundos>=9)
        {
            Destroy(this.gameObject);
        }
		
	}
}
