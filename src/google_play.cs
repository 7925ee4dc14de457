using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Signs in to Google Play Games on start and, every frame, sends the stored score, bribe and medal
/// totals to the leaderboards and unlocks achievements.
/// </summary>
public class google_play : MonoBehaviour
{
	private int gumus, bronz, altin, mevcut_puan;

	void Start(){
		// Activate must run before giris so that Social calls go through the Play Games platform.
		PlayGamesPlatform.Activate();
		giris ();
	}

	public void giris(){
		if (!PlayGamesPlatform.Instance.localUser.authenticated) {
			// The result is ignored, so a failed sign-in is only retried when giris is called
			// again.
			Social.localUser.Authenticate ((bool success) => {
			});
		}
	}

	public void puan_gonder(){
		Social.ReportScore(PlayerPrefs.GetInt("puan"),"YOUR_LEADERBOARD_PUAN_ID", (bool success) => {
			// Puan skorboarda gönderildi.
		});
	}

	public void rusvetci_gonder(){
		Social.ReportScore(PlayerPrefs.GetInt("rusvet"),"YOUR_LEADERBOARD_RUSVET_ID", (bool success) => {
			// Rüşvet skoru skorboarda gönderildi.
		});
	}

	public void madalyon_gonder(){
		// The medal leaderboard gets the plain sum, so one gold medal counts the same as one
		// bronze.
		Social.ReportScore(altin+gumus+bronz,"YOUR_LEADERBOARD_MADALYA_ID", (bool success) => {
			// Madalya skoru liderlik tablosuna gönderildi.
		});
	}
	public void basarilar_goster(){
		Social.ShowAchievementsUI ();
	}

	public void SkorBoardGöster()
	{
		Social.ShowLeaderboardUI();// tüm skorboardları tek bir tabloda gösteriyor
	}

	/// <summary>
	/// Runs every frame, so each score report and achievement unlock is sent again on every frame
	/// whether or not the values changed.
	/// </summary>
	void Update(){
		mevcut_puan = PlayerPrefs.GetInt ("puan");
		altin = PlayerPrefs.GetInt ("altin");
		gumus = PlayerPrefs.GetInt ("gumus");
		bronz = PlayerPrefs.GetInt ("bronz");
		puan_gonder ();
		madalyon_gonder ();
		rusvetci_gonder ();
		altin = PlayerPrefs.GetInt ("altin");
		basari_kontrol ();

	}

	/// <summary>
	/// Each achievement is reported as 100 percent once its threshold holds, so there is no partial
	/// progress; a score of 50000 unlocks both score achievements.
	/// </summary>
	public void basari_kontrol(){
		if (bronz >= 10) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_BRONZ_ID", 100.0f, (bool success) => {
				// Bronz Madalya Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		if (gumus >= 20) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_GUMUS_ID", 100.0f, (bool success) => {
				// Gümüş Madalya Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		if (altin >= 10) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_ALTIN_ID", 100.0f, (bool success) => {
				// Altın Madalya Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		if (mevcut_puan >= 20000) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_PUAN_20000_ID", 100.0f, (bool success) => {
				// Puan oyun aracı Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		if (mevcut_puan >= 50000) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_PUAN_50000_ID", 100.0f, (bool success) => {
				// Puan araç sürücüsü Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		// Only a stored value of exactly 1 unlocks this; a missing key reads as 0.
		if (PlayerPrefs.GetInt ("ilkgiris") == 1) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_ILK_GIRIS_ID", 100.0f, (bool success) => {
				// İlk giriş yap Achievment %100 kadar doldu. Yani açıldı.
			});
		}
		if (gumus+bronz+altin >= 50) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_MADALYA_50_ID", 100.0f, (bool success) => {
				// 50 madalya toplayana kadar Achievment %100 kadar doldu. Yani açıldı.
			});
		}
	}
}
