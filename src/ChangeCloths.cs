/*
 * Lets the player cycle through textures for the body, shirt, shorts and shoes and through five
 * fixed hair colors, putting each choice straight onto the renderer material of the matching
 * character piece. Start restores the saved indices from PlayerPrefs, and OK writes them back
 * under the same keys that ClothsManager reads, so the outfit carries over to other scenes. The
 * category handlers first reset every tab to its plain look and hide every button group, then
 * highlight one tab and show its buttons. Stepping the shirt also steps the shorts in the same
 * direction.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeCloths : MonoBehaviour
{
	public Texture []bodyTextures;
	public Texture []shirtTextures;
	public Texture []shortsTextures;
	public Texture []shoesTextures;
	public GameObject body, shirt, shorts, shoes,hair;
	
	public GameObject ShirtBlue, ShirtSkyblue, ShirtButtons, BodyBlue, BodySkyBlue, BodyButtons, ShoesBlue, ShoesSkyBlue, ShoesButtons, HairsBlue, HairsSkyBlue, HairsButtons;

	/// <summary>
	/// Each index starts at 0, and that 0 is the fallback Start uses when no saved value exists
	/// yet.
	/// </summary>
	int bodyTextureIndex=0, shirtTextureIndex=0, shortsTextureIndex=0, shoesTextureIndex=0, hairColorIndex=0;
	public float changeInterval = 0.33F;
	/// <summary>
	/// Five entries, filled by setDefaultColors; a saved hairColorIndex is a position in this
	/// array.
	/// </summary>
	Color[]hairColor = new Color[5];
	// Use this for initialization
	void Start ()
	{
		// Must run before the hair color is applied below, or the hair would get the default Color
		// of an unfilled entry.
		setDefaultColors ();
		// Leaves every tab plain and every button group hidden until the player picks a category.
		BlueColorButtons ();
		ChangeButtons ();
		// A restored index is used directly as an array index, so it must be below the length of
		// the matching array or the lookup below throws.
		bodyTextureIndex = PlayerPrefs.GetInt ("bodyTextureIndex", bodyTextureIndex);
		shirtTextureIndex = PlayerPrefs.GetInt ("shirtTextureIndex", shirtTextureIndex);
		shortsTextureIndex = PlayerPrefs.GetInt ("shortsTextureIndex", shortsTextureIndex);
		shoesTextureIndex = PlayerPrefs.GetInt ("shoesTextureIndex", shoesTextureIndex);
		hairColorIndex = PlayerPrefs.GetInt ("hairColorIndex", hairColorIndex);
		shirt.GetComponent<Renderer> ().material.mainTexture = shirtTextures [shirtTextureIndex];		
		body.GetComponent<Renderer> ().material.mainTexture = bodyTextures [bodyTextureIndex];
		shorts.GetComponent<Renderer> ().material.mainTexture = shortsTextures [shortsTextureIndex];
		shoes.GetComponent<Renderer> ().material.mainTexture = shoesTextures [shoesTextureIndex];
		hair.GetComponent<Renderer> ().material.color = hairColor [hairColorIndex];
	}

	void setDefaultColors ()
	{
		hairColor [0] = Color.white;
		hairColor [1] = Color.black;
		hairColor [2] = Color.gray;
		hairColor [3] = Color.green;
		hairColor [4] = Color.red;
	}

	public void changeShirtNext ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shirtTextures.Length == 0)
			return;
		// Wraps around: with 3 textures, index 2 becomes (2 + 1) % 3 = 0.
		shirtTextureIndex = (shirtTextureIndex + 1) % shirtTextures.Length;
		shirt.GetComponent<Renderer> ().material.mainTexture = shirtTextures [shirtTextureIndex];
		// Advances the shorts as well, so shirt and shorts change together.
		changeShorts ();
	}
	public void changeShirtPrevious ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shirtTextures.Length == 0)
			return;
		// Going back stops at the first texture instead of wrapping: index 2 becomes 1, and index
		// 0 stays 0.
		shirtTextureIndex = (shirtTextureIndex != 0 ? (shirtTextureIndex - 1) % shirtTextures.Length : 0);
		shirt.GetComponent<Renderer> ().material.mainTexture = shirtTextures [shirtTextureIndex];
		// Steps the shorts back too, mirroring changeShirtNext.
		changeShorts2 ();
	}
	public void changeBodyNext ()
	{
		NewSoundManager.instance.buttonpress ();
		if (bodyTextures.Length == 0)
			return;
		bodyTextureIndex = (bodyTextureIndex + 1) % bodyTextures.Length;
		body.GetComponent<Renderer> ().material.mainTexture = bodyTextures [bodyTextureIndex];
	}
	public void changeBodyPrevious ()
	{
		NewSoundManager.instance.buttonpress ();
		if (bodyTextures.Length == 0)
			return;
		bodyTextureIndex = (bodyTextureIndex != 0 ? (bodyTextureIndex - 1) % bodyTextures.Length : 0);
		body.GetComponent<Renderer> ().material.mainTexture = bodyTextures [bodyTextureIndex];
	}
	public void changeShorts ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shortsTextures.Length == 0)
			return;
		shortsTextureIndex = (shortsTextureIndex + 1) % shortsTextures.Length;
		shorts.GetComponent<Renderer> ().material.mainTexture = shortsTextures [shortsTextureIndex];
	}
	public void changeShorts2 ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shortsTextures.Length == 0)
			return;
		shortsTextureIndex = (shortsTextureIndex != 0 ? (shortsTextureIndex - 1) % shortsTextures.Length : 0);
		shorts.GetComponent<Renderer> ().material.mainTexture = shortsTextures [shortsTextureIndex];
	}
	public void changeShoesNext ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shoesTextures.Length == 0)
			return;
		shoesTextureIndex = (shoesTextureIndex + 1) % shoesTextures.Length;
		shoes.GetComponent<Renderer> ().material.mainTexture = shoesTextures [shoesTextureIndex];
	}
	public void changeShoesPrevious ()
	{
		NewSoundManager.instance.buttonpress ();
		if (shoesTextures.Length == 0)
			return;
		shoesTextureIndex = (shoesTextureIndex != 0 ? (shoesTextureIndex - 1) % shoesTextures.Length : 0);
		shoes.GetComponent<Renderer> ().material.mainTexture = shoesTextures [shoesTextureIndex];
	}
	public void changeHairsNext ()
	{
		NewSoundManager.instance.buttonpress ();
		if (hairColor.Length == 0)
			return;
		hairColorIndex = (hairColorIndex + 1) % hairColor.Length;
		hair.GetComponent<Renderer> ().material.color  = hairColor [hairColorIndex];
	}
	public void changeHairsPrevious ()
	{
		NewSoundManager.instance.buttonpress ();
		if (hairColor.Length == 0)
			return;
		hairColorIndex = (hairColorIndex != 0 ? (hairColorIndex - 1) % hairColor.Length : 0);
		hair.GetComponent<Renderer> ().material.color  = hairColor [hairColorIndex];
	}
	/// <summary>
	/// The reset calls must come first, otherwise the previous category's highlight and buttons
	/// would stay visible next to the new ones.
	/// </summary>
	public void onClothsChange ()
	{
		NewSoundManager.instance.buttonpress ();
		ChangeButtons ();
		BlueColorButtons ();
		ShirtSkyblue.SetActive(true);
		ShirtButtons.SetActive(true);
	}
	public void onBodyChange ()
	{
		NewSoundManager.instance.buttonpress ();
		ChangeButtons ();
		BlueColorButtons ();
		BodySkyBlue.SetActive(true);
		BodyButtons.SetActive(true);
	}
	public void onShoesChange ()
	{
		NewSoundManager.instance.buttonpress ();
		ChangeButtons ();
		BlueColorButtons ();
		ShoesSkyBlue.SetActive(true);
		ShoesButtons.SetActive(true);
	}
	public void onHairsChange ()
	{
		NewSoundManager.instance.buttonpress ();
		ChangeButtons ();
		BlueColorButtons ();
		HairsSkyBlue.SetActive(true);
		HairsButtons.SetActive(true);
	}
	/// <summary>
	/// Shows the plain object of all four tabs and hides their highlighted object.
	/// </summary>
	public void BlueColorButtons ()
	{
		ShirtBlue.SetActive(true);
		ShirtSkyblue.SetActive(false);
		BodyBlue.SetActive(true);
		BodySkyBlue.SetActive(false);
		ShoesBlue.SetActive(true);
		ShoesSkyBlue.SetActive(false);
		HairsBlue.SetActive(true);
		HairsSkyBlue.SetActive(false);
	}
	public void ChangeButtons ()
	{
		ShirtButtons.SetActive(false);
		BodyButtons.SetActive(false);
		ShoesButtons.SetActive(false);
		HairsButtons.SetActive(false);
	}
	/// <summary>
	/// Saves all five indices under the keys Start reads back, then closes the panel and shows an
	/// interstitial ad.
	/// </summary>
	public void OK ()
	{
		PlayerPrefs.SetInt ("bodyTextureIndex", bodyTextureIndex);
		PlayerPrefs.SetInt ("shirtTextureIndex", shirtTextureIndex);
		PlayerPrefs.SetInt ("shortsTextureIndex", shortsTextureIndex);
		PlayerPrefs.SetInt ("shoesTextureIndex", shoesTextureIndex);
		PlayerPrefs.SetInt ("hairColorIndex", hairColorIndex);
		MainMenuaManager.instance.closePanel ();
		AdsManager.Instance.ShowInterstitial();
	}

}
