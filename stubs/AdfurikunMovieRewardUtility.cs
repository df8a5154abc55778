// Stand-in for the rewarded-video ad SDK's component: no ad network is reached. A video is ready
// once initialised while the phone is online, and playing one only prints that it played.
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public class MovieRewardConfig
    {
        public string iPhoneAppID = "ios-movie-reward";
        public string androidAppID = "android-movie-reward";
    }

    public MovieRewardConfig config = new MovieRewardConfig();

    GameObject movieRewardSrcObject;
    string initializedAppID;

    public void setMovieRewardSrcObject(GameObject movieRewardSrc)
    {
        movieRewardSrcObject = movieRewardSrc;
    }

    public void initializeMovieReward(string appID)
    {
        initializedAppID = appID;
    }

    public bool isPreparedMovieReward(string appID)
    {
        return initializedAppID != null && initializedAppID == appID
            && Application.internetReachability != NetworkReachability.NotReachable;
    }

    public void playMovieReward(string appID)
    {
        Debug.Log("[ad] a rewarded video played for " + (movieRewardSrcObject == null ? "nobody" : movieRewardSrcObject.name));
    }
}
