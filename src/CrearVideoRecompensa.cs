/*
 * Grants a weapon or shield through a rewarded video. Start loads an ad on the shared instance and
 * subscribes this component's handlers. Once colisionado is set, Update shows the ad as soon as it
 * has loaded. The reward handler reads videoArma on Levels to pick what to grant, updates the held
 * sprite and destroys this object.
 */
using UnityEngine;
using GoogleMobileAds.Api;
 
public class CrearVideoRecompensa : MonoBehaviour {

    public bool colisionado = false;

    public bool primera = false;

    public RewardBasedVideoAd rewardBasedVideo;

    public GameObject falloConexion;

    public void Start()
    {
       

        // RewardBasedVideoAd is a shared instance. Each component that starts adds its own
        // handlers, and takes them off when destroyed.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardBasedVideo();
    }

    private void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";


        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
        rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

        rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
    }

    void OnDestroy()
    {
        rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        
    }

    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Only the exact strings "VideoHacha", "VideoLanza" and "VideoEscudo" grant anything. Any
        // other value still sets the LanzaMano sprite from the current armaseleccionada.
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().videoArma == "VideoHacha")
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().hachaCogida = true;
            GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = GameObject.Find("LevelsVariables").GetComponent<Levels>().HachaSeleccionado;

        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().videoArma == "VideoLanza")
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().lanzaCogida = true;
            GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada = GameObject.Find("LevelsVariables").GetComponent<Levels>().LanzaSeleccionada;

        }
        if (GameObject.Find("LevelsVariables").GetComponent<Levels>().videoArma == "VideoEscudo")
        {
            GameObject.Find("LevelsVariables").GetComponent<Levels>().escudoCogido = true;
            // The shield then absorbs 5 axe or spear hits before Caida clears it.
            GameObject.Find("LevelsVariables").GetComponent<Levels>().golpesEscudo = 5;
        }

        GameObject.Find("LanzaMano").GetComponent<SpriteRenderer>().sprite = GameObject.Find("LevelsVariables").GetComponent<Levels>().armaseleccionada;

        primera = true;

        // Destroying the object runs OnDestroy, so this component's handlers leave the shared
        // instance and a later reward is not handled here too.
        Destroy(this.gameObject);

    }

    // Update is called once per frame
    void Update () {
		// colisionado is public and is only read here. Until the ad has loaded, this block just
		// checks again each frame.
		if(colisionado == true)
        {

                if (rewardBasedVideo.IsLoaded())
                {
                    rewardBasedVideo.Show();
                }
          


        }
	}
}
