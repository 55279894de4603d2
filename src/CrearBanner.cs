using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class CrearBanner : MonoBehaviour {

    public bool bannerCargado;

    public bool bannerSolicitado;

    public float tiempoBanner;

    public BannerView bannerView;
    
	public void RequestBanner()
    {
        string appId = "YOUR_BANNER_AD_UNIT_ID";

         bannerView = new BannerView(appId, AdSize.Banner, AdPosition.Top);

        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        // Marks a request as in flight until it loads or fails. Caida checks both flags so it
        // doesn't request twice.
        bannerSolicitado = true;

        bannerView.OnAdLoaded += this.HandleOnAdLoaded;

        bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
    }

    // Update is called once per frame
    void Update ()
    {
        // A loaded banner stays up for 10 seconds and is then destroyed. tiempoBanner counts only
        // while the banner is loaded.
        if(bannerCargado == true)
        {
            tiempoBanner += Time.deltaTime;
            if(tiempoBanner >= 10)
            {
                bannerView.Destroy();
                tiempoBanner = 0;
                bannerCargado = false;
            }
        }
	}

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        bannerSolicitado = false;
    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        bannerCargado = true;
        bannerSolicitado = false;
    }
}
