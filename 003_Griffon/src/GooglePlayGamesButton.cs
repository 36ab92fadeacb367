/*
 * Drives the Google Play Games login button and the achievement and leaderboard buttons, which are
 * shown only while signed in. Start removes the whole object where the service reports no support;
 * otherwise it subscribes to the sign-in result events, which OnDestroy unsubscribes. A login
 * click locks the login button and starts a sign-in, and either result event unlocks it and
 * refreshes button visibility. In the editor IsLoggedIn is always false and every click handler
 * returns early, so the extra buttons stay hidden.
 */
using UnityEngine;

public class GooglePlayGamesButton : GriffonBehaviour
{
	[SerializeField]
	GameButton LoginButton;
	[SerializeField]
	GameButton AchievementButton;
	[SerializeField]
	GameButton LeaderboardButton;
	/// <summary>
	/// Set only by a login click, so only a failure that follows that click shows the error dialog;
	/// both result handlers reset it.
	/// </summary>
	bool displayMessageOnError = false;

	private bool IsLoggedIn()
	{
		return Application.isEditor ? false : GooglePlayGamesService.GooglePlayGames.getInstance().IsSignedIn();
	}

    void Start()
	{
		if (GooglePlayGamesService.GooglePlayGames.getInstance().IsSupported() == false) {
            Destroy(gameObject); // サポートしてないので消しておく
            return;
        }
		
		GooglePlayGamesService.GooglePlayGames.getInstance().SignInSucceeded += OnSignInSucceeded;
		GooglePlayGamesService.GooglePlayGames.getInstance().SignInFailed += OnSignInFailed;
		UpdateButton();
	}

	void OnDestroy()
	{
		GooglePlayGamesService.GooglePlayGames.getInstance().SignInSucceeded -= OnSignInSucceeded;
		GooglePlayGamesService.GooglePlayGames.getInstance().SignInFailed -= OnSignInFailed;
	}
	
	private void UpdateButton()
	{
		ShowAllButtons(IsLoggedIn());
	}

	private void ShowAllButtons(bool show)
    {
        AchievementButton.gameObject.SetActive(show);
        LeaderboardButton.gameObject.SetActive(show);
	}

	private void OnSignInFailed(string error)
	{
		if (displayMessageOnError)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(4u, 11u), null);
		}

		displayMessageOnError = false;
		LoginButton.SetButtonLock(false);
		UpdateButton();
	}

	private void OnSignInSucceeded(string json)
    {
        displayMessageOnError = false;
        LoginButton.SetButtonLock(false);
		UpdateButton();
    }

	private void OnLogin_Click()
	{
		if (Application.isEditor)
		{
			return;
		}
		if (!IsLoggedIn())
		{
			// Skipped while a connection is already in progress, so repeated clicks do not start a
			// second sign-in.
			if (GooglePlayGamesService.GooglePlayGames.getInstance().IsConnecting() == false)
			{
				LoginButton.SetButtonLock(true);
				displayMessageOnError = true;
				GooglePlayGamesService.GooglePlayGames.getInstance().BeginUserInitiatedSignIn();
			}
        }
        else
        {
			GooglePlayGamesService.GooglePlayGames.getInstance().SignOut();
			ShowAllButtons(false);
        }
    }

	private void OnAchievement_Click()
	{
		if (Application.isEditor)
		{
			return;
		}
		GooglePlayGamesService.GooglePlayGames.getInstance().ShowAchievements();
	}

	private void OnLeaderboard_Click()
	{
		if (Application.isEditor)
		{
			return;
		}
		GooglePlayGamesService.GooglePlayGames.getInstance().ShowLeaderboards();
    }
}
