using UnityEngine;

public class Estalactitas : MonoBehaviour {
    float cuentaSegundos;
    public AudioClip clip1;

    private void OnCollisionEnter2D(Collision2D collision)
    {

        //Sonido si colisiona con suelo
        if (GetComponent<Rigidbody2D>().velocity.y > -4)
        {
            Reproducir(clip1);
        }

    
            GameObject.Find("New Sprite").GetComponent<Caida>().Moriresucita(collision.gameObject);

    }

    // Update is called once per frame
    void Update () {
        //Destruccion de estalactitas en el suelo
        cuentaSegundos += Time.deltaTime;
        // Each stalactite lasts at most 1.3 seconds, whether or not it hits anything.
        if (cuentaSegundos >= 1.3f)
        {
            Destroy(this.gameObject);
        }
    }
    public void Reproducir(AudioClip clip)
    {
        AudioSource.PlayClipAtPoint(clip, transform.position, 1f);
    }
}
