// Stand-in for the games sign-in service: signing in only toggles a flag; scores, achievements and boards are logged.
using System;
using UnityEngine;

public class PlayGameServicesHandler
{
    public static PlayGameServicesHandler Instance = new PlayGameServicesHandler();
    public static event Action<bool> PlayGamesSignInEvent;
    bool signedIn;

    public bool IsSignedIn() => signedIn;

    public void PlayGamesButtonClick()
    {
        signedIn = !signedIn;
        Debug.Log("Games: signed " + (signedIn ? "in" : "out"));
        PlayGamesSignInEvent?.Invoke(signedIn);
    }

    public void PushScoreToLeaderBoard(int score, Action<bool> callback) => Debug.Log("Games: score " + score + " pushed");

    public void UnlockAchievement(int index) => Debug.Log("Games: achievement " + index + " unlocked");

    public void ShowLeaderBoard(string board) => Debug.Log("Games: leaderboard shown");

    public void ShowAcheivements() => Debug.Log("Games: achievements shown");
}
