/*
 * Reads the screen height and width once at start-up, sorts the height into one of five bands, and
 * logs the band name through PxLogger. The bands are 480–699, 700–899, 900–1099, 1100–1399, and
 * 1400 and up. Only the 700–899 band computes layout numbers: fixed icon and text sizes, plus
 * positions offset from the screen edges or centre. Those numbers are locals of Start, so they
 * exist only during that call. Update has an empty body.
 */
using UnityEngine;

public class GUI2 : MonoBehaviour
{
    /// <summary>
    /// Screen size in pixels, captured once in Start; the band tests below look only at the height,
    /// while the width feeds the position arithmetic.
    /// </summary>
    int screenH;
    int screenW;

    private void Start ()
    {
        screenH = Screen.height;
        screenW = Screen.width;
        // Each band's lower bound is inclusive and its upper bound exclusive, so a height of 700
        // is medium, not small; heights below 480 match no branch, so nothing is logged and
        // nothing is computed.
        if (screenH >= 480 && screenH < 700)
        {
            PxLogger.Log("small");
        }
        else if(screenH >= 700 && screenH < 900) //medium
        {
            PxLogger.Log("medium");
            // Fixed pixel values for the medium band; unlike the position values further down,
            // none of these depend on the screen size.
            int menu_x = 77;
            int level_complete_x = 77;
            int menu_selection_x = 77;
            int share_x = 77;
            int mute_x = 77;
            int star1_x = 77;
            int star2_x = 77;
            int star3_x = 77;
            int option_n_x = 180;
            int option_n_textsize = 36;


            int NextIcon_size_x = 30;
            int NextIcon_size_y = 38;

            int RetryIcon_size_x = 30;
            int RetryIcon_size_y = 38;

            int MenuIcon_size_x = 30;
            int MenuIcon_size_y = 38;

            int option_r_x = 180;
            int option_r_textsize = 36;

            int ReloadIcon_size_x = 30;
            int ReloadIcon_size_y = 38;

            int RateIcon_size_x = 30;
            int RateIcon_size_y = 38;

            int StarIcon_size_x = 30;
            int StarIcon_size_y = 38;

            int option_s_x = 307;
            int option_s_size = 77;

            int option_l_x = 307;
            int option_l_size = 77;

            int option_sa_x = 307;
            int option_sa_size = 77;

            int option_q_x = 251;
            int option_q_size = 46;

            int PauseIcon_size_x = 180;
            int PauseIcon_size_y = 36;

            int Selection_ResumeIcon_x = 180;
            int Selection_ResumeIcon_y = 36;

            int Selection_MenuIcon_x = 180;
            int Selection_MenuIcon_y = 36;

            int Selection_MenuIcon_size_x = 30;
            int Selection_MenuIcon_size_y = 38;

            int Selection_ReloadIcon_size_x = 30;
            int Selection_ReloadIcon_size_y = 38;

            int Selection_ResumeIcon_size_x = 30;
            int Selection_ResumeIcon_size_y = 38;

            int Selection_NextIcon_size_x = 30;
            int Selection_NextIcon_size_y = 38;

            int Selection_RetryIcon_size_x = 30;
            int Selection_RetryIcon_size_y = 38;

            int Selection_ShareIcon_size_x = 30;
            int Selection_ShareIcon_size_y = 38;

            int Selection_RateIcon_size_x = 30;
            int Selection_RateIcon_size_y = 38;

            int Selection_StarIcon_size_x = 30;
            int Selection_StarIcon_size_y = 38;

            int Selection_MuteIcon_size_x = 30;
            int Selection_MuteIcon_size_y = 38;

            int packageMenu_x = 900;
            int levelMenu_x = 900;

            int option_d_x = 307;
            int option_d_size = 77;

            int option_i_x = 307;
            int option_i_size = 77;

            int option_p_x = 307;
            int option_p_size = 77;

            int option_bs_x = 77;
            int option_bs_size = 77;

            int option_ms_x = 77;
            int option_ms_size = 77;

            int word_size_x = 70;

            // These subtract from the far edges; for a 1280 wide by 800 high screen, screenH - 85
            // = 715 and screenW - 80 = 1200.
            int Menu2_LevelComplete_icon_x = (screenH) - 85;
            int Menu2_LevelComplete_icon_y = (screenW) - 80;

            int Menu2_LevelComplete_NextIcon_x = (screenH) - 85;
            int Menu2_LevelComplete_NextIcon_y = 0;

            int Menu2_LevelComplete_LoveIcon_x = (screenH) - 85;
            int Menu2_LevelComplete_LoveIcon_y = (screenW) - 150;

            int Menu2_LevelComplete_MovesCountGUI_x = (screenH) - 85;
            // screenW/2 is integer division, so an odd width rounds down: a width of 1281 gives
            // 640, and 640 - 90 = 550.
            int Menu2_LevelComplete_MovesCountGUI_y = (screenW/2) - 90;

            int Menu2_LevelComplete_MoreIcon_x = (screenH) - 50;
            int Menu2_LevelComplete_MoreIcon_y = (screenW/2) - 15;

            int Menu2_LevelComplete_RestartIcon_x = (screenH) - 85;
            int Menu2_LevelComplete_RestartIcon_y = (screenW/2) - 27;

            int Menu2_LevelComplete_MenuIcon_x = (screenH) - 85;
            int Menu2_LevelComplete_MenuIcon_y = (screenW/2) - 3;

            int Menu2_LevelComplete_MuteSoundIcon_x = (screenH) - 85;
            int Menu2_LevelComplete_MuteSoundIcon_y = (screenW/2) - 112;


            //star rating
            int Menu2_LevelComplete_Star1_y = (80);
            // The three stars step by 24 pixels from the width's centre (+20, +44, +68) and share
            // a fixed 80 on the other axis; on a 1280 wide screen that gives 660, 684 and 708.
            int Menu2_LevelComplete_Star1_x = (screenW/2) + 20;

            int Menu2_LevelComplete_Star2_y = (80);
            int Menu2_LevelComplete_Star2_x = (screenW/2) + 44;

            int Menu2_LevelComplete_Star3_y = (80);
            int Menu2_LevelComplete_Star3_x = (screenW/2) + 68;

            int Menu2_LevelComplete_Stars_y = (80);


            //pause
            int Menu_ingame_Icon_x = (screenW/2) - 90;
            // Pause-menu positions are offsets from the screen centre; on an 800 high screen
            // screenH/2 is 400, so this y is 140 and the resume y is 320.
            int Menu_ingame_Icon_y = (screenH/2) - 260;

            int Menu_ingame_ResumeIcon_x = (screenW/2) - 90;
            int Menu_ingame_ResumeIcon_y = (screenH/2) - 80;

            int Menu_ingame_RestartIcon_x = (screenW/2) - 90;
            int Menu_ingame_RestartIcon_y = (screenH/2) - 170;

            int Menu_ingame_MuteIcon_x = (screenW/2) - 110;
            int Menu_ingame_MuteIcon_y = (screenH/2) + 264;

            int Menu_ingame_MenuIcon_x = (screenW/2) - 160;
            int Menu_ingame_MenuIcon_y = (screenH/2) + 210;

            int Menu_ingame_ShareIcon_x = (screenW/2) - 160;
            int Menu_ingame_ShareIcon_y = (screenH/2) + 150;

            int Menu_ingame_RateIcon_x = (screenW/2) - 160;
            int Menu_ingame_RateIcon_y = (screenH/2) + 110;

            int Menu_ingame_MenuIcon2_x = (screenW/2) + 70;
            int Menu_ingame_MenuIcon2_y = (screenH/2) + 210;

            //packageMenu
            int Menu_packageIcon_x = (screenW/2) + 94;
            // The package, level-menu and chart rows share the x offsets +70/+94/+118 from the
            // centre and differ only in y (+210, +150, +110).
            int Menu_packageIcon_y = (screenH/2) + 210;

            int Menu_packageMore_x = (screenW/2) + 118;
            int Menu_packageMore_y = (screenH/2) + 210;

            //levelmenu
            int Menu_levelMenu_x = (screenW/2) + 70;
            int Menu_levelMenu_y = (screenH/2) + 150;

            int Menu_levelMenuPrev_x = (screenW/2) + 94;
            int Menu_levelMenuPrev_y = (screenH/2) + 150;

            int Menu_levelMenuNext_x = (screenW/2) + 118;
            int Menu_levelMenuNext_y = (screenH/2) + 150;

            //charts
            int Menu_levelMenuChart_x = (screenW/2) + 70;
            int Menu_levelMenuChart_y = (screenH/2) + 110;

            int Menu_levelMenuFBChart_x = (screenW/2) + 94;
            int Menu_levelMenuFBChart_y = (screenH/2) + 110;

            int Menu_levelMenuFBChart2_x = (screenW/2) + 118;
            int Menu_levelMenuFBChart2_y = (screenH/2) + 110;

            //lastlevel
            int packageLevelCount_x = (screenW/2) - 450;
            // A -450 offset on both axes lands left of and below the centre by 450; on a 1280 by
            // 800 screen this gives (190, -50), so y goes negative.
            int packageLevelCount_y = (screenH/2) - 450;

            int lastnextBtn_x = (screenW/2) - 153;
            int lastnextBtn_y = (screenH/2) + 110;

            int packageLevelNOCount_x = (screenW/2) - 153;
            int packageLevelNOCount_y = (screenH/2) + 20;

            int levelComplete_x = (screenW/2) -153;
            int levelComplete_y = (screenH/2) - 70;

            int menuBtn_x = (screenW/2) + 42;
            int menuBtn_y = (screenH/2) - 160;

            int mainMenuIcon_x = (screenW/2) - 118;
            int mainMenuIcon_y = (screenH/2) - 160;
        }
        else if(screenH >= 900 && screenH < 1100) //large
        {
            // The large, very large and huge bands only log their name; they compute no layout
            // values.
            PxLogger.Log("large");
        }
        else if(screenH >= 1100 && screenH < 1400) //very large
        {
            PxLogger.Log("very large");
        }
        else if(screenH >= 1400) //huge
        {
            PxLogger.Log("huge");
        }
    }

    // Update is called once per frame
    void Update ()
    {
    }
}
