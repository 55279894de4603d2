/*
 * Extra-life pickup: when the player object enters the trigger it plays a sound, adds one to
 * Levels.numeroVidas and destroys itself; other colliders are ignored.
 */
using UnityEngine;

public class NuevaVida : MonoBehaviour {

    public AudioClip clip1;
    void OnTriggerEnter2D(Collider2D collision) {

        if (collision.gameObject == GameObject.Find("Ojos(Clone)")) {
            Reproducir(clip1);
            GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas = GameObject.Find("LevelsVariables").GetComponent<Levels>().numeroVidas + 1;
            Destroy(gameObject);
        }
    }

    public void Reproducir(AudioClip clip) {

        AudioSource.PlayClipAtPoint(clip, transform.position, 1);

    }

}
