/*
 * Spawns Bolas at this position every tiempoRepeticion seconds, while the player clone is within
 * 17 units horizontally.
 */
using UnityEngine;

public class GeneradorBolas : MonoBehaviour {
    public GameObject Bolas;
    float cuentaSegundos;
    public float tiempoRepeticion = 2.5f;

    // Update is called once per frame
    void Update () {
        
            // The timer only runs while the player is in range, so time spent away is not counted.
            // With 2.5, the first ball comes after 2.5 seconds in range.
            if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x) < 17)
        {
            if ((transform.position.x - GameObject.Find("Ojos(Clone)").GetComponent<Transform>().position.x) > -17)
            {

                cuentaSegundos += Time.deltaTime;

                if (cuentaSegundos >= tiempoRepeticion)
                {
                    Instantiate(Bolas, this.transform.position, Quaternion.identity);
                    cuentaSegundos = 0;
                }
            }
        }

	}
}
