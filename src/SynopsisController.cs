/*
 * Popup showing the story so far. On activation it fills Text with the synopsis. For any language
 * other than Japanese it also loads the overseas atlas and replaces Image with its PreviousImage
 * sprite. Hide destroys the popup, and View is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using EasingCore;

public class SynopsisController : LayoutController
{
	private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

	private AtlasSprite atlasSprite;

	public void View()
	{
	}

	public void Hide()
	{
		Destroy(this.gameObject);
	}

	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject(this.gameObject);
		popupGO = ObjectController.ObjectGO;

		var descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

		if (Initializer.language != "Japanese") {
			// The atlas must be created before SetImageOverseas, which reads it.
			atlasSprite = new AtlasSprite ("Images/Overseas/Other2_Texture_Overseas");
			SetImageOverseas();
			descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship,With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
		} else {
			descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
		}
		yield return null;
	}

	private void SetImageOverseas()
	{
		popupGO["Image"].GetComponent<Image> ().sprite = atlasSprite.GetSprite ("PreviousImage");
		// SetNativeSize resizes the Image to the new sprite's own pixel size, since the overseas
		// picture may differ in size from the original.
		popupGO["Image"].GetComponent<Image> ().SetNativeSize ();
	}
}
