/*
 * Spawns a copy of the videoreward prefab on start. On contact with "Ojos(Clone)", it records its
 * own name in videoArma, plays clip1, marks the "VideoReward(Clone)" collision flag and destroys
 * itself.
 */
using UnityEngine;

public class VideoReward : MonoBehaviour
{
    public GameObject videoreward;
    public AudioClip clip1;
    // Start is called before the first frame update
    void Start()
    {
        Instantiate(videoreward);
    }
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == GameObject.Find("Ojos(Clone)"))
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().videoArma = gameObject.name;
            Debug.Log(gameObject.name);
            // PlayClipAtPoint uses its own temporary audio object, so the sound keeps playing
            // after the Destroy below.
            Reproducir(clip1);
            GameObject.Find("VideoReward(Clone)").GetComponent<CrearVideoRecompensa>().colisionado = true;
            Destroy(gameObject);
        }
    }
    public void Reproducir(AudioClip clip)
    {
        AudioSource.PlayClipAtPoint(clip, transform.position, 1);
    }

}
