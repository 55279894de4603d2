/*
 * At start, sets the main camera's aspect to screen width over height.
 */
using UnityEngine;

public class Escalar2D : MonoBehaviour {
    Object[] Sprites;
    static Vector2 aspectRatio;
    // Use this for initialization
    void Start () {
        Camera.main.aspect = (float)Screen.width / Screen.height;
    }
}
