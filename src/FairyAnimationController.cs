/*
 * Hooks for the fairy animation. StartAnimation raises UserData.isAnimation. EndAnimation clears
 * it, disables this Animator and sets the MoveFairy flag so the finished move is recorded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class FairyAnimationController : MonoBehaviour
{
	private GameManager gameManager;
	private GameObject parent1;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		
		parent1 = this.transform.parent.gameObject;
	}

	private void StartAnimation()
	{
		UserData.isAnimation = true;
	}

	private void EndAnimation()
	{
		UserData.isAnimation = false;
		this.GetComponent<Animator>().enabled = false;
		UserData.SetFlag("MoveFairy", true);
	}

	private void ShowText()
	{
	}
	
	private void HideText()
	{
	}
}
