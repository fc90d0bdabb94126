/*
 * Hooks for a jewel drop animation. StartAnimation marks an animation as running and sets the
 * JewelDrop flag. EndAnimation clears the mark and disables this Animator so the clip stops
 * updating.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class DropAnimationController : MonoBehaviour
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
		UserData.SetFlag("JewelDrop", true);
	}

	private void EndAnimation()
	{
		UserData.isAnimation = false;
		this.GetComponent<Animator>().enabled = false;
	}

	private void ShowText()
	{
	}
	
	private void HideText()
	{
	}
}
