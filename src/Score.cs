using UnityEngine.UI;
using UnityEngine;

public class Score : MonoBehaviour
{

    public int puntos= 0;

    // Update is called once per frame
    void Update()
    {
        // Redrawn every frame from puntos, which others set directly.
        GetComponent<Text>().text = puntos.ToString();
    }
}
