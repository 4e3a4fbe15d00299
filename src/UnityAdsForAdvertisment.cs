/*
 * Shows Unity Ads video ads and reports each outcome to a MissionUI. Awake initializes the ads SDK
 * with the serialized game ID. Each public show method turns an empty zone into null, attaches its
 * own result callback and shows the ad only if that zone is ready. Finished and skipped ads both
 * lead to missionUi.WatchVideo, and failures lead to VideoNotWatched.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsForAdvertisment : MonoBehaviour
{
    public MissionUI missionUi;

    [SerializeField] private string gameID = "YOUR_GAME_ID";

    private void Awake()
    {
        // The false second argument turns test mode off.
        Advertisement.Initialize(gameID, false);
    }

    private void Update()
    {
        
    }

    public void ShowAd(string zone = "")
    {
        
        // The default empty string becomes null, so IsReady and Show use the default placement
        // rather than a zone named by an empty string.
        if (string.Equals(zone,string.Empty))
        {
            zone = null;
        }
        
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // If the ad isn't ready, nothing is shown and no callback runs, so missionUi receives
        // neither WatchVideo nor VideoNotWatched.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }
    
    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                Debug.Log("Unity ad show");
                missionUi.WatchVideo();
                // Only this handler does this. FindObjectOfType returns the first active
                // UdateImageOnStart, and if the scene has none it returns null and this call
                // throws.
                FindObjectOfType<UdateImageOnStart>().ImageUpdate();
                break;
            
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                // A skipped ad counts the same as a finished one for the mission.
                missionUi.WatchVideo();
                break;
            
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                missionUi.VideoNotWatched();
                break;
        }
    }

    //ads for a new move
  
    public void MoreMovesAd(string zone = "")
    {
        
        if (string.Equals(zone,string.Empty))
        {
            zone = null;
        }
        
        ShowOptions options = new ShowOptions();
        // Same flow as ShowAd, but this callback leaves out the image update.
        options.resultCallback = MoreMovesAdCallbackhandler;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }
    
    
    
    void MoreMovesAdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Moves Ad Finished. Rewarding player...");
                missionUi.WatchVideo();
                break;
            
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                missionUi.WatchVideo();
                break;
            
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                missionUi.VideoNotWatched();
                break;
        }
    }
   //ads for more lives
    public void MoreLivesAd(string zone = "")
    {
        
        if (string.Equals(zone,string.Empty))
        {
            zone = null;
        }
        
        ShowOptions options = new ShowOptions();
        // Same flow again; this handler's cases match MoreMovesAdCallbackhandler apart from the
        // log text.
        options.resultCallback = MoreLivesAdCallbackhandler;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }
    
    void MoreLivesAdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                missionUi.WatchVideo();
                break;
            
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                missionUi.WatchVideo();
                break;
            
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                missionUi.VideoNotWatched();
                break;
        }
    }
    
    
    /// <summary>
    /// Saves the time scale and waits one frame so the ad can begin. It then checks isShowing every
    /// frame and restores the saved scale once the ad closes.
    /// </summary>
    IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        yield return null;
        while (Advertisement.isShowing)
            yield return null;
        Time.timeScale = currentTimeScale;
    }
}
