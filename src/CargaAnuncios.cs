using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Kept as a single instance across scenes. A duplicate created when a scene reloads destroys
/// itself.
/// </summary>
public class CargaAnuncios : MonoBehaviour
{


    public static CargaAnuncios cargaAnuncios;

    public InterstitialAd interstitial;

    public bool interestitialCargado;

    public bool interestitialSolicitado;
    // Use this for initialization
    void Awake()
    {
         if (cargaAnuncios == null)
         {
            cargaAnuncios = this;
            DontDestroyOnLoad(gameObject);
         }
         else if (cargaAnuncios != this)
         {
              Destroy(gameObject);
         }
        
    }
    void Start()
    {
       
        
    }

    // Update is called once per frame
    void Update()
    {

        // Requests again every frame until a request is out. The closed and failed handlers clear
        // the flag, so a new ad is loaded after each one is shown or fails to load.
        if (interestitialSolicitado == false)
        {
            RequestInterstitial();
        }
        

    }

    public void RequestInterstitial()
    {



        string appId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        this.interstitial = new InterstitialAd(appId);



        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
        interestitialSolicitado = true;

        //Cuando carga el anuncio
        interstitial.OnAdLoaded += this.HandleOnAdLoaded;

        interstitial.OnAdClosed += this.HandleOnAdClosed;

        interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;


    }

    void HandleOnAdClosed(object sender, System.EventArgs e)
    {
        interestitialSolicitado = false;

        interstitial.Destroy();
    }


    void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        interestitialSolicitado = false;
    }

    void HandleOnAdLoaded(object sender, System.EventArgs e)
    {
        interestitialCargado = true;
    }
}
