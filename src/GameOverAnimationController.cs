/*
 * Hooks for the game-over animation. ChangeSceneGameOver clears the animation mark, resets the
 * OnClickSwitch and GetItemSkull flags to false and loads MovieAdBeforeScene; SetSoundStupid plays
 * the stupid effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class GameOverAnimationController : MonoBehaviour
{
	private GameManager gameManager;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	private void StartAnimation()
	{
		UserData.isAnimation = true;
	}

	private void EndAnimation()
	{
		UserData.isAnimation = false;
	}

	private void ChangeSceneGameOver()
	{
		// isAnimation is cleared here as well as in EndAnimation, so leaving the scene does not
		// leave it raised.
		UserData.isAnimation = false;
		UserData.SetFlag("OnClickSwitch", false);
		UserData.SetFlag("GetItemSkull", false);
		LayoutController.ChangeScene("MovieAdBeforeScene");
	}

	private void SetSoundStupid()
	{
		Sound.PlaySE("stupid");
	}

	private void ShowText()
	{
	}
	
	private void HideText()
	{
	}
}
