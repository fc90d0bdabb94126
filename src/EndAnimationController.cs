/*
 * Holds one public hook, SetSoundFinish, which plays the Owari sound effect; Start and Update are
 * empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI ;

public class EndAnimationController : MonoBehaviour {

	void Start () {

	}

	void Update () {

	}

	public void SetSoundFinish() {
		Sound.PlaySE ("Owari");
	}

}
