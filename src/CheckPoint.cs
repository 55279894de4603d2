/*
 * When the player clone enters the trigger, moves the respawn x to this checkpoint and counts it.
 * Removing the component makes each checkpoint count only once.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject == GameObject.Find("Ojos(Clone)"))
        {
            GameObject.Find("New Sprite").GetComponent<Caida>().inicio = this.transform.position.x;
            GameObject.Find("New Sprite").GetComponent<Caida>().checkPoints = GameObject.Find("New Sprite").GetComponent<Caida>().checkPoints+1;

            Destroy(GetComponent<CheckPoint>());
        }
    }
}
