/*
 * Puts the saved outfit on a character with no selection UI: Start reads the five indices
 * ChangeCloths saves in PlayerPrefs and applies the matching textures and hair color once. Indices
 * fall back to 0 when nothing has been saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClothsManager : MonoBehaviour
{
	public Texture[] bodyTextures;
	public Texture[] shirtTextures;
	public Texture[] shortsTextures;
	public Texture[] shoesTextures;
	public GameObject body, shirt, shorts, shoes,hair;

	int bodyTextureIndex, shirtTextureIndex, shortsTextureIndex, shoesTextureIndex, hairColorIndex;
	public float changeInterval = 0.33F;

	/// <summary>
	/// The colors must be in the same order as in ChangeCloths, since the saved index only names a
	/// position.
	/// </summary>
	Color[]hairColor = new Color[5];
	// Use this for initialization
	void Start ()
	{
		setDefaultColors ();
		// A saved index at or beyond an array's length makes the lookups below throw, so the
		// arrays need at least as many entries as in ChangeCloths.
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
	
}
