/*
 * Axe pickup: when the player clone enters the trigger, it marks the axe as held, selects the axe
 * sprite and shows it on LanzaMano, then plays a sound and removes itself.
 */
using UnityEngine;

public class CogerHacha : MonoBehaviour {
    public AudioClip clip1;
    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
    }
    //Hacha del mago
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == GameObject.Find("Ojos(Clone)"))
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida = true;
            GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = GameObject.Find("LevelsVariables").GetComponent<Levels>().HachaSeleccionado;

            GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada;

            Reproducir(clip1);
            // PlayClipAtPoint plays from its own temporary object, so this destroy does not cut
            // off the clip.
            Destroy(this.gameObject);
        }
    }
    public void Reproducir(AudioClip clip)
    {
        AudioSource.PlayClipAtPoint(clip, transform.position, 1f);
    }
}
