/*
 * Runs the package menu screen. Start finds the back button and three digit objects, then
 * RefreshScore adds up the stars earned over all packages and shows the total as up to three digit
 * textures. Update checks each frame for a touch that begins on the back button, which plays a
 * press sound and loads the start screen. Disabling this component clears
 * GameData.Instance.isGUILayerActive, the flag that makes the main menu ignore touches.
 */
using UnityEngine;

public class Menu_packageMenuLogic : MonoBehaviour {
 
	
	private GameObject btn_back;
    /// <summary>
    /// Digit slots: number_1 holds hundreds, number_2 holds tens and number_3 holds ones.
    /// </summary>
    private GameObject text_achievedAcorns_number_1;
    private GameObject text_achievedAcorns_number_2;
    private GameObject text_achievedAcorns_number_3;
	// Use this for initialization
	void Start () {
       
        btn_back = mgUnityUtils.FindChild(gameObject, "btn_back");
        text_achievedAcorns_number_1 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_1");
        text_achievedAcorns_number_2 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_2");
        text_achievedAcorns_number_3 = mgUnityUtils.FindChild(gameObject, "text_achievedAcorns_number_3");
        
        RefreshScore();
	}
    public void RefreshScore()
    {
        int starEarnedForAll = 0;
        int starAvaiableForAll = 0;

        // Package keys are 1 to NUM_OF_PACKAGES, each with a second key part of 0.
        for (int i = 0; i < Constants.NUM_OF_PACKAGES; i++)
        {
            dtPlayerScoreKey key = new dtPlayerScoreKey(i + 1, 0);
            dtPackageScore score = GameData.Instance.PlayerScore.packageScore[key];

            starEarnedForAll += score.totalStarsEarned;
            starAvaiableForAll += score.totalStarsAvailable;
        }

        TextureHolder th = GameData.Instance.mainScript.GetTextureHolder();

        // The total is split into decimal digits. For example, 137 gives ones 7, tens 3 and
        // hundreds 1; a total of 1000 or more shows only its last three digits.
        int ones = starEarnedForAll % 10;
        starEarnedForAll = starEarnedForAll / 10;

        int tens = starEarnedForAll % 10;
        starEarnedForAll = starEarnedForAll / 10;

        int hundreds = starEarnedForAll % 10;

        // Leading zero digits are hidden. A total of 7 shows only the ones slot and 42 shows tens
        // and ones; a total of 0 shows a single 0 digit.
        if (tens == 0 && hundreds == 0)
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = th.getNumberTexture(ones);

            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(false);
            text_achievedAcorns_number_1.SetActive(false);
        }
        else if (hundreds == 0)
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = th.getNumberTexture(ones);
            text_achievedAcorns_number_2.GetComponent<GUITexture>().texture = th.getNumberTexture(tens);

            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(true);
            text_achievedAcorns_number_1.SetActive(false);
        }
        else
        {
            text_achievedAcorns_number_3.GetComponent<GUITexture>().texture = th.getNumberTexture(ones);
            text_achievedAcorns_number_2.GetComponent<GUITexture>().texture = th.getNumberTexture(tens);
            text_achievedAcorns_number_1.GetComponent<GUITexture>().texture = th.getNumberTexture(hundreds);

            text_achievedAcorns_number_3.SetActive(true);
            text_achievedAcorns_number_2.SetActive(true);
            text_achievedAcorns_number_1.SetActive(true);
        }
        ones = starAvaiableForAll % 10;
        starAvaiableForAll = starAvaiableForAll / 10;

        tens = starAvaiableForAll % 10;
        starAvaiableForAll = starAvaiableForAll / 10;

        hundreds = starAvaiableForAll % 10;
    }
	// Update is called once per frame
	void Update () 
    {
        HandleUserTouchObject();
	}
    void OnDisable()
    {
        // Clears the flag that the main menu checks before it handles any touch.
        GameData.Instance.isGUILayerActive = false;
    }
    /// <summary>
    /// When status is true the tint is raised to 196/255 on green and blue; when false all channels
    /// are 128/255. Alpha is 128/255 in both cases.
    /// </summary>
    private void ButtonLight(GameObject button,bool status)
    {
        if (status)
        {
            button.GetComponent<GUITexture>().color = new Color(128.0f / 255.0f, 196.0f / 255.0f, 196.0f / 255.0f, 128.0f / 255.0f);
        }
        else
        {
            button.GetComponent<GUITexture>().color = new Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
        }
    }

    public void HandleUserTouchObject()
    {

        // The back button acts when the touch begins, not when it ends, unlike the main menu's
        // buttons.
        if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_back, GameData.Instance.input.InputPosition))
            {
                enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
                BaseCamera.LoadScreen(Constants.SCREEN_START);
            }
        }
    }
	
}
