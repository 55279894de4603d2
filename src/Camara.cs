/*
 * Spawns the player clone at Caida's inicio x and a fixed y, and zeroes the score at start. Then
 * each physics step moves the camera to the clone's x while the clone exists.
 */
using UnityEngine;

public class Camara : MonoBehaviour {
    public GameObject Ojos;

	// Use this for initialization
	void Start () {
        Instantiate(Ojos, new Vector3(GameObject.Find("New Sprite").GetComponent<Caida>().inicio, -1.42f, 0), Quaternion.identity);
        GameObject.Find("puntos").GetComponent<Score>().puntos = 0;

    }
	
	void FixedUpdate () {
        if (GameObject.Find("Ojos(Clone)"))
        {
            transform.position = new Vector3(GameObject.Find("Ojos(Clone)").GetComponent<Transform>().transform.position.x, transform.position.y, transform.position.z);
        }
    }
}
