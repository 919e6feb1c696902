/*
 * Drives the level menu's top bar. Start caches the back button and three digit slots, then draws
 * the current package's earned star total into those slots. Each frame it polls
 * GameData.Instance.input for a new touch on the back button. A back press moves the camera from
 * the level screen to the package screen, or from the package screen to the start screen, and
 * plays the button sound. Disabling the component clears GameData.Instance.isGUILayerActive.
 */
using UnityEngine;
public class Menu_levelMenuLogic : MonoBehaviour {
 
	private GameObject btn_back ;
	private GameObject text_achievedAcorns_number_1;
	private GameObject text_achievedAcorns_number_2;
	private GameObject text_achievedAcorns_number_3;
    
    void Start()
    {
		btn_back =  mgUnityUtils.FindChild(gameObject, "btn_back");
		
		text_achievedAcorns_number_1 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1");
		text_achievedAcorns_number_2 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2");
		text_achievedAcorns_number_3 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3");  
		// RefreshScore dereferences all three digit fields, so they must be assigned first.
		// Calling the public RefreshScore on this object before its Start has run would find them
		// unset.
		RefreshScore();
    }
	
    public void RefreshScore()
    {
        TextureHolder texHolder = GameData.Instance.mainScript.GetTextureHolder();
	    // The score entry is looked up under the current packageId paired with 0.
	    dtPlayerScoreKey packageKey = new dtPlayerScoreKey(GameData.Instance.packageId, 0);
        dtPackageScore package = GameData.Instance.PlayerScore.packageScore[packageKey];
        int totalStars = package.totalStarsEarned;
        // The total is split into ones, tens and hundreds digits; for example, 105 gives first 5,
        // second 0 and third 1. Digits above the hundreds are not shown.
        int first = totalStars % 10;
        totalStars /= 10;
        int second = totalStars % 10;
        totalStars /= 10;
        int third = totalStars % 10;

        // Leading zeros are hidden by testing the higher digits. 7 shows only number_3, and 47
        // shows number_2 and number_3. 105 takes the last branch, so its middle 0 still appears.
        // number_3 carries the ones digit in every branch.
        if (second == 0 && third == 0)
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(first);
            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(false);
            text_achievedAcorns_number_1.SetActive(false);
        }
        else if (third == 0)
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(first);
            text_achievedAcorns_number_2.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(second);
            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(true);
            text_achievedAcorns_number_1.SetActive(false);
        }
        else
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(first);
            text_achievedAcorns_number_2.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(second);
            text_achievedAcorns_number_1.GetComponent<GUITexture>().texture = texHolder.getNumberTexture(third);
            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(true);
            text_achievedAcorns_number_1.SetActive(true);
        }  
    }

    void Update()
    {
        HandleUserTouchObject();
       
    }

    void OnDisable()
    {
       GameData.Instance.isGUILayerActive = false;
    }

    void ButtonLight(GameObject button, bool status)
    {
        if(status == true)
        {
            // The true state uses a teal tint at alpha 128/255. The false state sets plain
            // mid-grey at the same alpha.
            button.GetComponent<GUITexture>().color = new Color (128/255.0f, 196/255.0f, 196/255.0f, 128/255.0f);;
        }
        else
        {
            button.GetComponent<GUITexture>().color = new Color (128/255.0f, 128/255.0f, 128/255.0f, 128/255.0f);
        }
    }
    
    public void HandleUserTouchObject ()
    {
        // Check if user touched any object
        if( GameData.Instance.input != null )
        {
            // Only the Began phase counts, so one touch fires the back action once rather than on
            // every frame it is held.
            if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began )
            {
                // Check if the user clicked the "Back" button
                if (mgUnityUtils.CheckGUIButtonClicked(btn_back, GameData.Instance.input.InputPosition))
                {
                    // On any screen other than these two no screen is loaded, but the press sound
                    // below still plays.
                    if(BaseCamera.CurrentScreen == Constants.SCREEN_LEVEL)
                    {
                        BaseCamera.LoadScreen(Constants.SCREEN_PACKAGE);
                    }
                    else if(BaseCamera.CurrentScreen == Constants.SCREEN_PACKAGE)
                    {
                        BaseCamera.LoadScreen(Constants.SCREEN_START);
                    }
                    enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
                }
            }
        }
    }
}
