/*
 * When the logo animation ends, it chooses between the review popup and the full-screen company ad
 * based on the play count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class LogoAnimationController : MonoBehaviour
{
	private TitleManager titleManager;
	void Start()
	{
		titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
	}

	private void EndAnimation()
	{
		// Counts 3 and 6 give remainder 0 and try the review popup; 4 and 5 show the company ad.
		// On a review turn with the opt-out set, neither is shown.
		if (UserData.GetPlayCount() % 3 == 0) {
			ShowReviewPopup();
		} else {
			ShowCompanyAd();
		}
	}

	private void ShowCompanyAd()
	{
		AdController.ShowCompanyAd ();
	}

	private void ShowReviewPopup()
	{
		if (UserData.IsGetNoReviewPopup()) {
			return;
		}
		titleManager.OpenPopupReview();
	}
}
