using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Kept as a single instance across scenes, and initializes Mobile Ads once.
/// </summary>
public class CargarMobileInitialice : MonoBehaviour
{
    public static CargarMobileInitialice cargarMobileInitialice;

    public bool mobiladscargado;



    void Awake()
    {
        //Creo objeto singleton
        if (cargarMobileInitialice == null)
        {
            cargarMobileInitialice = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (cargarMobileInitialice != this)
        {
            // The duplicate is destroyed at the end of the frame, but the code below still runs
            // for it.
            Destroy(gameObject);
        }

        //Creo mobilads
        if (cargarMobileInitialice.mobiladscargado == false)
        {

            MobileAds.Initialize("YOUR_ADMOB_APP_ID");
            mobiladscargado = true;
        }

    }



}
