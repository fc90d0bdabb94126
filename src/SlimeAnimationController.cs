using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Animation-event receiver for the slime animation; EscapeSlime is set when the clip ends.
/// </summary>
public class SlimeAnimationController : MonoBehaviour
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
		UserData.SetFlag("EscapeSlime", true);
	}

	private void ShowText()
	{
	}
	
	private void HideText()
	{
	}
}
