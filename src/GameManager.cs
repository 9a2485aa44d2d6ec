using UnityEngine;

/// <summary>
/// Plain C# singleton, not a MonoBehaviour, so its fields survive Application.LoadLevel and carry
/// game state from scene to scene until the app restarts.
/// </summary>
public class GameManager{

	//Instance object of the GameManager class
	private static GameManager instance;

	//Required Variables for Dirt and Outfit Section
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;						//To Check Whether Rating Dialog is Shown or not
	public bool b_FirstTimeGame;							//To Track First Time Game (for Bubbles and Wings Section)

	public int i_TruckNo= 1;								
	public int i_TruckColorNo = 3;
	public bool b_OneDirtDone,b_TwoDirtDone,b_ThreeDirtDone,b_FourDirtDone,b_FiveDirtDone,b_SixDirtDone;		//Boolean to track each dirt Removed
	public bool b_DirstCompleted;							//To  track whether all dirt is removed or not
	public int i_SelectedCar=1;								//To track Selectly Car of All Cars
	public int i_SelectedColor=1;							//To track Selected Color from Color Maps Options
	public int i_SelectedTyre=1;							//To track Selected Tyre from Tyres Options

	/// <summary>
	/// A GameObject held here outlives its scene; after a level load Unity destroys the object and
	/// this reference then compares equal to null.
	/// </summary>
	public GameObject HandObject;						//temporary variable used for reference to our hand object

	//Tyre Animation
	public bool b_SecondTyreDone,b_ThirdTyreDone,b_FirstTyreDone,b_AllTyreDone;

	//Soap Animation
	public bool b_SoapFirstPos;
	public bool b_SoapCompleted,b_SoapUpdateStopper;
	
	//Required Variables for Water Section
	public bool b_WaterShowerDone,b_WaterShowerFirst;				
	public bool b_WaterCompleted;

	//Required Variables for Towel Section
	public bool b_TowelDone;
	public bool b_TowelCompleted;

	//Required Variables for Shiner Section
	public bool b_ShinerDone;
	public bool b_ShinerCompleted;

	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;

	//Required Variables for Crack Section
	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	//Required Variables for Sticker Adding Section
	public int i_SelectedSticker;							//To track Selected Sticker of total stickers
	public int i_SelectedAddon;								//To track Selected Addon (Hat, Helmet)
	public int i_SelectedLight;								//To track Selected Light Addon
	public int i_SelectedSmiley;							//To track Selected smiley of total options
	public int i_SelectedBg;								//To track Selected Background Image
	public float f_StickerX,f_StickerY;						//To track Selected Sticker's X AND Y position
	public float f_SmileyX,f_SmileyY,f_AddonX,f_AddonY;		//To track Selected Smiley's X AND Y position

	//General Variables
	public Vector3 v_LastPosition = Vector3.zero;			//To track Last Position of the Selected Object of Crack and Colorization Where Mouse Down event occre
	public Vector3 v_CurrentPosition = Vector3.zero;		//To track Current Position of the Selected Object of Crack and Colorization while Mouse is Moving

	public bool b_ExitDialogEnable;							//bool variable which tracks Exit Dialog to show when moving onto next scene
	public string s_DialogObjectName = string.Empty;		//String value to show specific dialog view when adding touch script with several game objects
	public bool b_BtnEnabled;								//bool for tracking btn is enabled on this scene or not.
	/// <summary>
	/// script_1 resets this to 0 and script_2 increments it to pick the next level, so the two must
	/// stay in step.
	/// </summary>
	public int adCount;
	public bool isCarrotEnabled;

	//Singletone Class Instance
	private GameManager ()
	{
	}

	/// <summary>
	/// Gets the instance of the class
	/// Creates new instance if instance is null
	/// </summary>
	public static GameManager Instance
	{
		// Lazy creation with no locking; access it only from Unity's main thread.
		get 
		{
			if (instance == null) {
				instance=new GameManager();
			}
			return instance;
		}
	}
}
