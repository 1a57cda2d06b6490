// Stand-ins for the toast, sharing and social page services: each logs what it was asked.
using UnityEngine;

public class CaltaVoLibHandler
{
    public static CaltaVoLibHandler Instance = new CaltaVoLibHandler();

    public void ShowToast(string message) => Debug.Log("Toast: " + message);
}

public class FacebookHandler
{
    public static FacebookHandler Instance = new FacebookHandler();

    public void Share() => Debug.Log("Share: the game's page would be shared");
}

public class SocialButtonEvents
{
    public static SocialButtonEvents Instance = new SocialButtonEvents();

    public void LikeGame() => Debug.Log("Social: the Facebook page would open");

    public void Subscribe() => Debug.Log("Social: the YouTube channel would open");

    public void Follow() => Debug.Log("Social: the Twitter page would open");
}
