/*
 * Runs a character carousel: one of ten character objects is shown at a time, arrows step through
 * them, and every character after the first must be bought with gold kept in PlayerPrefs before it
 * can be played. The static charSelected picks the mode. With 1 (browse mode, entered from the
 * main menu through OnCharacters), owned characters show neither start nor buy button and back
 * returns to the main menu. With any other value, an owned character shows the start-level button
 * and back returns to level selection. Character n is owned when the PlayerPrefs int "charactern"
 * is 1, and its price is charactersPrice[n-1]. Buying takes two steps: OnBuyCharacter checks gold
 * and opens a confirmation panel, then OnYesPermission deducts the gold and records ownership.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelection : MonoBehaviour {

	public GameObject buyButton, startLevel, left, right, permissionPanel, mainMenu, levelSelection;
	/// <summary>
	/// Slot 0 is the character that needs no purchase; slots 1 to 9 are the buyable ones. Every
	/// slot must be assigned, because Start and the arrow handlers call SetActive on them directly.
	/// </summary>
	public GameObject[] characters = new GameObject[10];
	public AudioClip clickSound;
	public AudioSource audioSource;
	/// <summary>
	/// Static, so the mode persists across instances and scene loads in a session. 1 means browse
	/// mode; OnBack puts it back to 0.
	/// </summary>
	public static int charSelected = 0;
	/// <summary>
	/// Has one entry fewer than characters because slot 0 has no price: character n costs
	/// charactersPrice[n-1].
	/// </summary>
	public int[] charactersPrice = new int[9];
	public Text charPrice, permissionGold;
	/// <summary>
	/// Index of the shown character, 0 to 9. Hiding the left arrow at 0 and the right arrow at 9 is
	/// what keeps OnLeft and OnRight inside the array.
	/// </summary>
	public int characterNumber;
	/// <summary>
	/// Per-instance guard so the ad call in Start runs at most once, even though OnCharacters calls
	/// Start by hand.
	/// </summary>
	bool once = true;

	// Use this for initialization
	public void Start () {
		// The ad call is skipped when "ADSUNLOCK" is 1, and also when "LevelCount" is 1 or 2;
		// otherwise it fires on the first Start of this instance only.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			if (once) {
				once = false;
				if (PlayerPrefs.GetInt ("LevelCount") != 1) {
					if (PlayerPrefs.GetInt ("LevelCount") != 2) {
						PrileVelAds.Instance.Unity_Fb_StartApp ();
					}
				}
			}
		}
	
		// Browse mode only hides the action buttons and does not reset the carousel, so the
		// character and arrows shown last time stay as they were.
		if (charSelected == 1) {
			startLevel.SetActive (false); 
			buyButton.SetActive (false);
		} else {

			// Play mode resets the carousel to character 0. That character needs no purchase, so
			// start is shown, buy is hidden, and only the right arrow is available.
			for (int i = 0; i < characters.Length; i++) {
				characters [i].SetActive (false);
			}
	
			characters [0].SetActive (true);
			characterNumber = 0;
			left.SetActive (false);
			right.SetActive (true);
			buyButton.SetActive (false);
			startLevel.SetActive (true); 
		

		}
	}
	/// <summary>
	/// Leaves the picker for the screen it came from: level selection in play mode, or the main
	/// menu in browse mode.
	/// </summary>
	public void OnBack()
	{
		audioSource.PlayOneShot (clickSound);

		if (charSelected != 1) {
			this.gameObject.SetActive (false);
			startLevel.SetActive (false);
			levelSelection.SetActive (true);
		} else {
			this.gameObject.SetActive (false);
			mainMenu.SetActive (true);
			// Clearing the flag here means the next Start outside OnCharacters takes the play-mode
			// branch and resets the carousel.
			charSelected = 0;
		}
	}

	/// <summary>
	/// The main menu's characters button: opens the picker in browse-only mode, which OnBack's
	/// browse branch leaves again.
	/// </summary>
	public void OnCharacters()
	{
		audioSource.PlayOneShot (clickSound);
		// Set before calling Start so that Start takes the browse branch.
		charSelected = 1;
		mainMenu.SetActive (false);
		this.gameObject.SetActive (true);
		// If this is the object's first activation, Unity will also call Start before the next
		// frame. The second run only hides the buttons again, and the once flag keeps the ad call
		// from repeating.
		Start ();
	}

	/// <summary>
	/// Requires characterNumber below 9; the right arrow is hidden at 9, so the click cannot happen
	/// there.
	/// </summary>
	public void OnRight()
	{
		left.SetActive (true);
		// The swap uses the old index before the increment, so the current character is hidden and
		// the next one shown.
		characters [characterNumber].SetActive (false);
		characters [characterNumber + 1].SetActive (true);
		characterNumber += 1;



		// Each case n checks the key "charactern" and uses price index n-1. For example, moving
		// from 3 to 4 reads "character4" and, if it is unowned, shows charactersPrice[3]. Owned in
		// play mode shows start; owned in browse mode hides both buttons; unowned shows buy with
		// the price in either mode, so browse mode can still buy.
		switch (characterNumber) {
		case 1:
			{	
				if (PlayerPrefs.GetInt ("character1") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character1") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
					
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [0].ToString ();
				}
				break;
			}
		case 2:
			{	
				if (PlayerPrefs.GetInt ("character2") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character2") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
					
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [1].ToString ();
				}
				break;
			}
		case 3:
			{	
			if (PlayerPrefs.GetInt ("character3") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character3") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [2].ToString ();
				}
				break;
			}
		case 4:
			{	
			if (PlayerPrefs.GetInt ("character4") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character4") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [3].ToString ();
				}
				break;
			}
		case 5:
			{	
			if (PlayerPrefs.GetInt ("character5") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character5") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [4].ToString ();
				}
				break;
			}
		case 6:
			{	
			if (PlayerPrefs.GetInt ("character6") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character6") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [5].ToString ();
				}
				break;
			}
		case 7:
			{	
			if (PlayerPrefs.GetInt ("character7") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character7") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [6].ToString ();
				}
				break;
			}
		case 8:
			{	
			if (PlayerPrefs.GetInt ("character8") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character8") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [7].ToString ();
				}
				break;
			}
		case 9:
			{	
			if (PlayerPrefs.GetInt ("character9") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
			} else if (charSelected == 1 && PlayerPrefs.GetInt ("character9") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [8].ToString ();
				}
				break;
			}
				
		}

		// Reaching the last slot hides the right arrow so the next OnRight cannot index past the
		// array.
		if (characterNumber == 9) {
			right.SetActive (false);
		}
			
	}

	/// <summary>
	/// Requires characterNumber above 0; the left arrow is hidden at 0. It mirrors OnRight,
	/// swapping before the decrement.
	/// </summary>
	public void OnLeft()
	{
		right.SetActive (true);
		characters [characterNumber].SetActive (false);
		characters [characterNumber - 1].SetActive (true);
		characterNumber -= 1;



		// The same ownership and price table as in OnRight; index 0 has no case and is handled
		// after the switch.
		switch (characterNumber) {
		case 1:
			{	
				if (PlayerPrefs.GetInt ("character1") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character1") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
					
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [0].ToString ();
				}
				break;
			}
		case 2:
			{	
				if (PlayerPrefs.GetInt ("character2") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character2") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
					
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [1].ToString ();
				}
				break;
			}
		case 3:
			{	
				if (PlayerPrefs.GetInt ("character3") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character3") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [2].ToString ();
				}
				break;
			}
		case 4:
			{	
				if (PlayerPrefs.GetInt ("character4") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character4") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [3].ToString ();
				}
				break;
			}
		case 5:
			{	
				if (PlayerPrefs.GetInt ("character5") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character5") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [4].ToString ();
				}
				break;
			}
		case 6:
			{	
				if (PlayerPrefs.GetInt ("character6") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character6") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [5].ToString ();
				}
				break;
			}
		case 7:
			{	
				if (PlayerPrefs.GetInt ("character7") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character7") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [6].ToString ();
				}
				break;
			}
		case 8:
			{	
				if (PlayerPrefs.GetInt ("character8") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character8") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [7].ToString ();
				}
				break;
			}
		case 9:
			{	
				if (PlayerPrefs.GetInt ("character9") == 1 && charSelected != 1) {
					startLevel.SetActive (true);
					buyButton.SetActive (false);
				} else if (charSelected == 1 && PlayerPrefs.GetInt ("character9") == 1) {
					startLevel.SetActive (false);
					buyButton.SetActive (false);
				} else {
							
					startLevel.SetActive (false);
					buyButton.SetActive (true);
					charPrice.text = charactersPrice [8].ToString ();
				}
				break;
			}

		}

		// Character 0 is always playable, so in play mode start comes back and buy is hidden. In
		// browse mode only buy and the left arrow are hidden.
		if (characterNumber == 0 && charSelected != 1) {  
			left.SetActive (false);
			startLevel.SetActive (true);
			buyButton.SetActive (false);
		} else if (characterNumber == 0 && charSelected == 1) {
			left.SetActive (false);
			buyButton.SetActive (false);
		}
	}
	/// <summary>
	/// Does nothing for character 0 or when gold is short; in those cases the panel simply stays
	/// closed.
	/// </summary>
	public void OnBuyCharacter()
	{
		switch (characterNumber) 
		{ 
		case 1: 
			{
				// With "gold" at 150 and a price of 200 the panel does not open; with gold equal
				// to the price it does.
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [0]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [0].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 2: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [1]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [1].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 3: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [2]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [2].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 4: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [3]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [3].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 5: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [4]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [4].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 6: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [5]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [5].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 7: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [6]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [6].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 8: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [7]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [7].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		case 9: 
			{
				if (PlayerPrefs.GetInt ("gold") >= charactersPrice [8]) { 
					permissionGold.text = "Do You Want To Invest " + charactersPrice [8].ToString () + " Gold";
					permissionPanel.SetActive (true);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Closes the confirmation panel with no change to gold or ownership.
	/// </summary>
	public void OnNoPermission()
	{
		permissionPanel.SetActive (false);
	}

	/// <summary>
	/// Relies on OnBuyCharacter having checked gold before the panel opened, since gold is not
	/// checked again here. characterNumber must still be the character that opened the panel.
	/// </summary>
	public void OnYesPermission()
	{
		permissionPanel.SetActive (false);

		switch (characterNumber) 
		{
		case 1: 
			{
				// The new balance is the stored gold minus this character's price; for example,
				// 500 gold and a price of 200 leave 300.
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [0]);

				// Start is shown only in play mode; browse mode keeps both buttons hidden after
				// the purchase, as OnRight does for owned characters.
				if (charSelected != 1) {
					startLevel.SetActive (true);
				}
					
				// Writing 1 here is what later makes OnRight and OnLeft treat this character as
				// owned.
				PlayerPrefs.SetInt ("character1", 1  );
				buyButton.SetActive (false);
				break;
			}
		case 2: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [1]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character2", 1  );
				buyButton.SetActive (false);
				break;
			}
		case 3: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [2]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character3", 1  );
				buyButton.SetActive (false);
				break;
			}
		case 4: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [3]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character4", 1 );
				buyButton.SetActive (false);
				break;
			}
		case 5: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [4]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character5", 1 );
				buyButton.SetActive (false);
				break;
			}
		case 6: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [5]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character6", 1  );
				buyButton.SetActive (false);
				break;
			}
		case 7: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [6]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character7", 1 );
				buyButton.SetActive (false);
				break;
			}
		case 8: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [7]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character8", 1 );
				buyButton.SetActive (false);
				break;
			}
		case 9: 
			{
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") - charactersPrice [8]);

				if (charSelected != 1) {
					startLevel.SetActive (true);
				}

				PlayerPrefs.SetInt ("character9", 1 );
				buyButton.SetActive (false);
				break;
			}
		}
	}
}
