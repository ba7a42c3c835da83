/*
 * Runs the car selection screen, which shows one car model and its spec panel at a time and steps
 * through them with Next and Previous. Each car's ownership is kept in PlayerPrefs under "car"
 * plus its index, where 1 means unlocked. Start looks up the scene's buttons and labels by name
 * and wires their click events, so those fields stay null until it runs, and OnEnable guards them
 * for that reason. Buying deducts the car's price from the stored "totalcash" and marks the car
 * owned, and ResetPrices then zeroes the prices of owned cars. Selecting an owned car stores its
 * index in GameConstants.selectedCarIndex before level selection loads.
 */
using UnityEngine;
using System;


/*
  This is the script for the Car Selection screen to manage its functionality.
*/
public class CarSelectionScript : MonoBehaviour {

	/*
	  Public Array to show all the Cars 
	*/
		public Transform[] Cars;
		public Transform[] CarSpecs;
	
	/*
		Array to Show the Price of All the cars 
	 */
		public int[] PriceArray;
	
	/*	
		Private Variables for Buttons
	*/
		DialogButton NextCarButton;
		DialogButton PreviousCarButton;
		DialogButton SelectButton;
		DialogButton BackButton;
		DialogButton CarBuyButton;
		/// <summary>
		/// Index into Cars, CarSpecs and PriceArray of the car on show; the Next and Previous
		/// handlers keep it between 0 and Cars.Length - 1.
		/// </summary>
		int selectedIndex;
		DialogButton unlockAllButton;
		TextMesh text_price;
		TextMesh text_totalCash;
		GameObject  LockedDialog;
		GameObject LockedDialogOkButton;
		Transform LockSprite;
		SceneSwitcher sceneSwitcher;
		GameObject ButtonSoundObject;

		/*
		  Inbuilt Methods Of MonoBehaviour Class 
		*/
		void OnEnable()
		{
			/*
			  Select Initial Car and make others Diabled
			 */
			selectedIndex = 0;
			if (Cars != null)
			{			
				for (int i = 0; i < Cars.Length; i++)
				{
					Cars[i].gameObject.SetActive(false);					
					// CarSpecs is indexed with the same i, so it must have at least as many
					// entries as Cars.
					CarSpecs[i].gameObject.SetActive(false);
				}
				Cars[selectedIndex].gameObject.SetActive(true);
				CarSpecs[selectedIndex].gameObject.SetActive(true);
				// On the first enable Start has not run yet, so text_price and the other looked-up
				// fields are still null and these checks skip them.
				if (text_price)
					text_price.text = PriceArray[selectedIndex] + "";
				/*
				  Switch Buttons According to the selected Car
				*/
				if (NextCarButton)
				{
					NextCarButton.gameObject.SetActive(true);
					PreviousCarButton.gameObject.SetActive(false);
				}
				/* 
				   Show the unlock all button while the last car is locked
				 */
				if(	LockSprite != null)
				LockSprite.gameObject.SetActive(false);
				// The button shows while the last car's key is 0 or absent; with four cars that
				// key is "car3".
				if(unlockAllButton)
				unlockAllButton.gameObject.SetActive(PlayerPrefs.GetInt("car"+(Cars.Length-1),0)==0);
			    
				if(CarBuyButton)
					CarBuyButton.gameObject.SetActive(false);
				
			}
		}
		void Start()
		{

			for(int i = 0;i < PriceArray.Length;i++)
			{
				// GetInt without a default returns 0 for a missing key, so a car that was never
				// written logs as locked.
				if(PlayerPrefs.GetInt("car" + i) ==1)
				{
					Debug.Log("Car " + i + " is Unlocked " );

            }
				else if(PlayerPrefs.GetInt("car" + i) ==0)
				{
					Debug.Log("Car " + i + " is Locked " );
           	 }
        }
			// Car 0 is always marked owned, so the first car can be selected without buying it.
			PlayerPrefs.SetInt("car" + 0,1);
			text_price = GameObject.Find("text_price").GetComponent<TextMesh>();
			text_totalCash =GameObject.Find("text_totalcash").GetComponent<TextMesh>();
			text_totalCash.text = PlayerPrefs.GetInt("totalcash", 0) + "";
			selectedIndex = 0;
			NextCarButton = GameObject.Find("NextButton").GetComponent<DialogButton>();
			PreviousCarButton = GameObject.Find("PrevButton").GetComponent<DialogButton>();
			SelectButton = GameObject.Find("SelectButton").GetComponent<DialogButton>();
			BackButton = GameObject.Find("BackButton").GetComponent<DialogButton>();
			NextCarButton.TouchDown_Click_Event += NextCarButton_ClickListener;
			PreviousCarButton.TouchDown_Click_Event += PreviousCarButton_ClickListener;
			SelectButton.TouchDown_Click_Event += SelectCarButton_ClickListener;
			BackButton.TouchDown_Click_Event += BackCarButton_ClickListener;
			sceneSwitcher = GameObject.Find("SceneSwitcher").GetComponent<SceneSwitcher>();
			CarBuyButton = GameObject.Find("CarBuyButton").GetComponent<DialogButton>();
			CarBuyButton.TouchDown_Click_Event += CarBuyButtonClick;
			CarBuyButton.gameObject.SetActive(false);		
			LockedDialog = GameObject.Find("LockedDialog");
			LockedDialogOkButton = GameObject.Find("LockedDialogOkButton");
			LockedDialogOkButton.GetComponent<DialogButton>().TouchDown_Click_Event += LockedDialogOkButton_OnClick;
			LockedDialog.SetActive(false);
			ButtonSoundObject = GameObject.Find("ButtonSoundObject");
			// selectedIndex is 0 here, so Previous starts hidden.
			PreviousCarButton.gameObject.SetActive(selectedIndex > 0);
			/*
			  Select Initial Car and make others Diabled
			 */
			
				for (int i = 0; i < Cars.Length; i++)
				{
					Cars[i].gameObject.SetActive(false);					
				}
				Cars[selectedIndex].gameObject.SetActive(true);
				CarSpecs[selectedIndex].gameObject.SetActive(true);
				text_price.text = PriceArray[selectedIndex] + "";
				LockSprite = GameObject.Find("LockSprite").transform;
			    LockSprite.gameObject.SetActive(false);
				unlockAllButton  = GameObject.Find("UnlockAllButton").GetComponent<DialogButton>(); 
				unlockAllButton.TouchDown_Click_Event += UnlockButtons_onClick;
				unlockAllButton.gameObject.SetActive(PlayerPrefs.GetInt("car"+(Cars.Length-1),0)==0);
			    // Zeroes the prices of owned cars, so an owned car's label shows 0 rather than its
			    // list price.
			    ResetPrices();

			}
		
		/// <summary>
		/// Buys the shown car when the stored cash covers its PriceArray entry. With 5000 cash and
		/// a price of 3000, 2000 is stored back, the car's key is set to 1 and it becomes the
		/// selected car. Otherwise the locked dialog opens and nothing is deducted.
		/// </summary>
		public void CarBuyButtonClick(GameObject sender)
		{
			Debug.Log("CarBuy Button Clicked " );
			ButtonSoundObject.audio.Play();
			int totalCash =  PlayerPrefs.GetInt("totalcash", 0);
			if(totalCash >= PriceArray[selectedIndex])
			{
				totalCash = totalCash - PriceArray[selectedIndex];
				PlayerPrefs.SetInt("car"+selectedIndex,1);
				GameConstants.selectedCarIndex = selectedIndex;
				CarBuyButton.gameObject.SetActive(false);
				LockSprite.gameObject.SetActive(false);
				PlayerPrefs.SetInt("totalcash", totalCash);
				text_totalCash.text = PlayerPrefs.GetInt("totalcash", 0) + "";
				// Sets the bought car's price to 0 and refreshes the price label.
				ResetPrices();
			}
			else
			{
				ShowLockedDialog();
			}

			// Runs after either branch and writes the cash and ownership changes to storage.
			PlayerPrefs.Save();	
	}
		public void UnlockButtons_onClick(GameObject sender)
		{
// Go to Store Screen 
			ButtonSoundObject.audio.Play();
			// Records 1 in GameConstants.lastLevelIndex before the Store scene loads.
			GameConstants.lastLevelIndex = 1;			
			Application.LoadLevel("Store");
		}
	/// <summary>
	/// Handles a finished store purchase. Either unlock product id marks every car owned, hides the
	/// lock and buy UI and zeroes all prices. Only the unlock-everything id also sets the
	/// "unlockeverything" flag.
	/// </summary>
	public void StoreSuccessfullPurchaseEventListener(String productId)
	{
		ButtonSoundObject.audio.Play();
		String BaseItemId ="";
		Debug.Log("**** CarSelectionScript:  StoreSuccessPurchaseEventListener " + BaseItemId + ".unlockcars");
		if(productId == BaseItemId + ".unlockcars"|| productId == BaseItemId + ".unlockeverything")
		{		
			unlockAllButton.gameObject.SetActive(false);
			for(int i = 0 ; i < Cars.Length;++i)
			PlayerPrefs.SetInt("car"+i,1);
			PlayerPrefs.Save();
   		
		if(unlockAllButton != null)
			unlockAllButton.SetActive(false);
		LockSprite.gameObject.SetActive(false);
		if(CarBuyButton)
				CarBuyButton.gameObject.SetActive(false);
			ResetPrices();
			PlayerPrefs.SetInt("unlockcars",1);
			PlayerPrefs.Save();
		
		}
		if(productId == BaseItemId + ".unlockeverything")
		{
			PlayerPrefs.SetInt("unlockeverything",1);
			PlayerPrefs.Save();
		}
	}
		/// <summary>
		/// Overwrites PriceArray in place, giving price 0 to each car whose key is 1. With prices
		/// {0, 3000, 6000} and car 2 owned, the array becomes {0, 3000, 0}. The list prices of
		/// owned cars are not kept, so buying an owned car again costs nothing.
		/// </summary>
		public void ResetPrices()
		{
			for(int i = 0 ; i < PriceArray.Length;i++)
			{ 
			if(PlayerPrefs.GetInt("car" + i) == 1)
				{
					PriceArray[i] = 0;
				}
			}
			text_price.text = PriceArray[selectedIndex] + "";		
			}
		/// <summary>
		/// Opens the locked dialog and calls SetActive(false) on Select and Back;
		/// LockedDialogOkButton_OnClick reverses both.
		/// </summary>
		public void ShowLockedDialog()
		{
			LockedDialog.SetActive(true);
			SelectButton.SetActive(false);
			BackButton.SetActive(false);
		}
		public void LockedDialogOkButton_OnClick(GameObject sender)
		{
			ButtonSoundObject.audio.Play();
			LockedDialog.SetActive(false);
			SelectButton.SetActive(true);
			BackButton.SetActive(true);
					}
		/// <summary>
		/// Steps to the next car. The index only advances while Next is active, and Next is hidden
		/// once the last index is reached: with three cars, moving from 1 to 2 hides it. Both the
		/// car being left and the car arriving get local y set to 2.
		/// </summary>
		public void  NextCarButton_ClickListener(GameObject sender)
		{
			ButtonSoundObject.audio.Play();			
			Cars[selectedIndex].gameObject.SetActive(false);			
			Cars[selectedIndex].localPosition = new Vector3(Cars[selectedIndex].localPosition.x,2,Cars[selectedIndex].localPosition.z);
			CarSpecs[selectedIndex].gameObject.SetActive(false);			
			if(NextCarButton.gameObject.activeSelf)
			{
				selectedIndex ++;
			}
			NextCarButton.gameObject.SetActive(selectedIndex < Cars.Length - 1);
			PreviousCarButton.gameObject.SetActive(true);			
			CarSpecs[selectedIndex].gameObject.SetActive(true);
			// The lock sprite shows for a car whose key is 0 or absent, and the buy button is
			// shown exactly when the lock sprite is.
			LockSprite.gameObject.SetActive(PlayerPrefs.GetInt("car"+selectedIndex,0)==0);
			CarBuyButton.gameObject.SetActive(LockSprite.gameObject.activeSelf);
			Cars[selectedIndex].localPosition = new Vector3(Cars[selectedIndex].localPosition.x,2,Cars[selectedIndex].localPosition.z);
			Cars[selectedIndex].gameObject.SetActive(true);	
			text_price.text = PriceArray[selectedIndex] + "";	
		}
		
		
		/// <summary>
		/// Works like the Next handler in reverse. The index only drops while Previous is active,
		/// moving from 1 to 0 hides Previous, and Next is always made visible again.
		/// </summary>
		public void PreviousCarButton_ClickListener(GameObject sender)
		{
			ButtonSoundObject.audio.Play();			
			CarSpecs[selectedIndex].gameObject.SetActive(false);
			Cars[selectedIndex].gameObject.SetActive(false);
			if(PreviousCarButton.gameObject.activeSelf)
			{
				selectedIndex --;
			}  
			CarSpecs[selectedIndex].gameObject.SetActive(true);
			LockSprite.gameObject.SetActive(PlayerPrefs.GetInt("car"+selectedIndex,0)==0);
			CarBuyButton.gameObject.SetActive(LockSprite.gameObject.activeSelf);
			NextCarButton.gameObject.SetActive(true);
			PreviousCarButton.gameObject.SetActive(selectedIndex>0);				
			Cars[selectedIndex].gameObject.SetActive(true);
			text_price.text = PriceArray[selectedIndex] + "";	
		}
		
		/*
		  * All the game Will proceed on this Car Only 
		  *  Init With Car Selected 
		 */
		public void SelectCarButton_ClickListener(GameObject sender)
		{
			ButtonSoundObject.audio.Play();
			// A car whose key is 0 or absent counts as locked, so the dialog opens and the screen
			// stays.
			if(PlayerPrefs.GetInt("car"+selectedIndex,0)==0)
			{
				ShowLockedDialog();
			}
			else
			{				
				// CarsManager reads this index in gameplay to decide which car to activate.
				GameConstants.selectedCarIndex = selectedIndex;
				sceneSwitcher.LoadLevelSelectionScene(gameObject);
			}
		}
		public void BackCarButton_ClickListener(GameObject sender)
		{
			ButtonSoundObject.audio.Play();
			// The main menu loader is passed the car selection scene value from the same switcher.
			sceneSwitcher.LoadMainMenuScene(sceneSwitcher.GetCarSelectionScene());
		}
			}
