/*
 * Sets up Android AdMob ads when the scene starts. It configures the shared AndroidAdMobController
 * singleton with unit IDs and targeting, registers interstitial callbacks, then, per three
 * inspector flags, creates a top banner, creates a bottom smart banner and starts an interstitial.
 * Banner actions are picked by string commands matched against the private constants, and each
 * banner field keeps the handle later commands act on.
 */
using UnityEngine;


public class dorretix_AdMob : MonoBehaviour {
	
	private const string MY_BANNERS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
	private const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000001";
	
	
	/// <summary>
	/// Position names accepted by OnShowBanner; the switch compares strings exactly and
	/// case-sensitively, so callers must pass these values.
	/// </summary>
	private const string BannerTopleft = "Top left";
	private const string BannerTopcenter ="Top center";
	private const string BannerTopright = "Top right";
	private const string BannerBottomleft = "Bottom left";
	private const string BannerBottomcenter = "Bottom center";
	private const string BannerBottomright = "Bottom right";
	/// <summary>
	/// Commands for both banner methods: Apear creates the banner, and the others act on one
	/// already created.
	/// </summary>
	private const string StatusRefresh = "Refresh";
	private const string StatusApear = "Apear";
	private const string StatusShow = "Show";
	private const string StatusHide = "Hide";
	private const string StatusDestroy = "Destroy";
	
	public string Ad_key_word;
	public int Ad_age;
	public int Ad_birthday;
	public int Ad_year;
	public AndroidMonth Ad_month ;
	
	public string BannerID;
	public string InterstisialsID;
	
	private GUIStyle style;
	private GUIStyle style2;
	
	
	/// <summary>
	/// banner1 holds the positioned banner from OnShowBanner and banner2 the bottom banner from
	/// OnShowFootBanner; each stays null until its Apear command runs.
	/// </summary>
	private GoogleMobileAdBanner banner1;
	private GoogleMobileAdBanner banner2;
    
    private bool IsInterstisialsAdReady = false;
    
    public bool isBannerAd;
    public bool isFootAd;
	public bool isPopup;
    
    private bool isShowedBannerAd = false;
    private bool isShowedFootAd = false;
	private bool isShowedPopup = false;
	
	/// <summary>
	/// Configuration and listeners come first, so the banners and the interstitial requested at the
	/// end already use the unit IDs, targeting and callbacks.
	/// </summary>
	void Start () { 
		
		//Banner key
		SA_Singleton<AndroidAdMobController>.instance.Init(MY_BANNERS_AD_UNIT_ID);
		
		//Interstisials key
		SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
		
		//Set gender
		SA_Singleton<AndroidAdMobController>.instance.SetGender(GoogleGender.Male);
		
		
		//Set key word
		SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
		
		//Set brithday
		SA_Singleton<AndroidAdMobController>.instance.SetBirthday(1989, AndroidMonth.MARCH, 18);
		
		SA_Singleton<AndroidAdMobController>.instance.TagForChildDirectedTreatment(false);
		
		
		//Interstisials Ad
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
		
		InitStyles();
		
        if (isBannerAd)
	    {
		// The banner made at start always sits top center; another position needs a later
		// OnShowBanner call with a new Apear, which replaces banner1.
		OnShowBanner (StatusApear, BannerTopcenter);
        }
		
        if (isFootAd)
	    {
		OnShowFootBanner (StatusApear);
        }
       
		if (isPopup)
		{
		OnShowPopupBanner();
		}
	} 
	
	/// <summary>
	/// Builds two white, left-aligned, word-wrapped label styles: 16-point bold italic and 12-point
	/// italic.
	/// </summary>
	void InitStyles() {
		style  = new GUIStyle();
		style.normal.textColor = Color.white;
		style.fontSize = 16;
		style.fontStyle = FontStyle.BoldAndItalic;
		style.alignment = TextAnchor.UpperLeft;
		style.wordWrap = true;
		
		
		
		style2  = new GUIStyle();
		style2.normal.textColor = Color.white;
		style2.fontSize = 12;
		style2.fontStyle = FontStyle.Italic;
		style2.alignment = TextAnchor.UpperLeft;
		style2.wordWrap = true;
	}
	
	
	void OnShowPopupBanner ()
	{
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
	}
	
	/// <summary>
	/// Places the bottom banner at lower left with the smart size and does not check isFootAd; an
	/// unknown command only logs.
	/// </summary>
	void OnShowFootBanner (string ShowStatus)
	{
	switch (ShowStatus)
		{
		case StatusApear:
			Debug.Log( "Show Apear" );
			banner2 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.LowerLeft, GADBannerSize.SMART_BANNER);
		break;
			
		case StatusShow:
			Debug.Log( "Show Ad" );
			banner2.Show();
		break;
			
		case StatusRefresh:
			Debug.Log( "Refresh Ad" );
			banner2.Refresh();
		break;
			
		case StatusHide:
			Debug.Log( "Hide Ad" );
			banner2.Hide();
		break;
			
		case StatusDestroy:
			Debug.Log( "Destroy Ad" );
		break;
			
		default:
			Debug.Log( "No status" );
		break;
		}	 
	}
	
	
	
	/// <summary>
	/// A command acts only while isBannerAd is set, and it then marks isShowedBannerAd true;
	/// otherwise the flag is cleared and the command is ignored. For example, ("Apear", "Middle")
	/// reaches the default case and creates an upper-center banner.
	/// </summary>
	void OnShowBanner(string ShowStatus , string ShowPostion)
	{
	if (isBannerAd)
		{
		isShowedBannerAd = true;
		Debug.Log ("Just apears banner");
		
		switch (ShowStatus)
		{
		case StatusApear:
		
			switch (ShowPostion)
			{
			case BannerTopleft:
				Debug.Log( BannerTopleft );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.UpperLeft, GADBannerSize.BANNER);
				break;
				
			case BannerTopcenter:
				Debug.Log( BannerTopcenter );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
				break;
				
			case BannerTopright:
				Debug.Log( BannerTopright );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.UpperRight, GADBannerSize.BANNER);
				break;
				
			case BannerBottomleft:
				Debug.Log( BannerBottomleft );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.LowerLeft, GADBannerSize.BANNER);
				break;
				
			case BannerBottomcenter:
				Debug.Log( BannerBottomcenter );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.LowerCenter, GADBannerSize.BANNER);
				break;
				
			case BannerBottomright:
				Debug.Log( BannerBottomright );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.LowerRight, GADBannerSize.BANNER);	
				break;
			
			default:
				
				Debug.Log( "No Postition" );
				banner1 = SA_Singleton<AndroidAdMobController>.instance.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
				break;
			}
			break;
			
		// Show, Refresh and Hide need banner1 from an earlier Apear call.
		case StatusShow:
			Debug.Log( "Show Ad" );
			banner1.Show();
			break;
			
		case StatusRefresh:
			Debug.Log( "Refresh Ad" );
			banner1.Refresh();
			break;
			
		case StatusHide:
			Debug.Log( "Hide Ad" );
			banner1.Hide();
			break;
			
		case StatusDestroy:
			Debug.Log( "Destroy Ad" );
			break;
			
		default:
			
			Debug.Log( "No status" );
			break;
		}
		
		} else {
		
		isShowedBannerAd = false;
		Debug.Log ("Just Off banner");
		}
		
	}
	
   
	/// <summary>
	/// Set by the loaded event and cleared by the opened event, so it is true only between an
	/// interstitial loading and being shown.
	/// </summary>
	void OnInterstisialsLoaded () {
        IsInterstisialsAdReady = true;
    }
	
	void OnInterstisialsOpen () {
        IsInterstisialsAdReady = false;
    }
} // END CLASS
