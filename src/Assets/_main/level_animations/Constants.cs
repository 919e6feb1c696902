using System;
using UnityEngine;

public class Constants
{
	//===========================================================================
		// Game History
		public const int GAME_CRYPTICA = 0; 
		// 1 = Free Cell
		public const int GAME_FC = 1;	

    public const float VOLUME_MUSIC = 0.45f;
    public const float VOLUME_ENDING = 0.55f; 
		
		// Main Game state		
		public const int SCREEN_START = 0;
		public const int SCREEN_PACKAGE = 1;
		public const int SCREEN_LEVEL = 2;
		public const int SCREEN_GAME = 3;
	//===========================================================================
		
		// History
        public const int MAX_GAME_UNITS = 48;
		public const int MAX_HISTORY_CAPACITY = 50;
		public const int MAX_ANIMATIONS_CAPACITY = 12;
		public const int MAX_SURFACES = 10;
		public const int MAX_ROW = 10;
		public const int MAX_COL = 10;
		public const int ROWS=6;
		public const int COLS=8;


	//===========================================================================
		
		// Game Status
		public const int GAME_STATUS_PLAY = 1;
		public const int GAME_STATUS_WIN = 2;
		public const int GAME_STATUS_LOST = 3;
		
	//===========================================================================
		
		// Units Database (#cipher)
		public const char UNIT_EMPTY = '-';
		public const char UNIT_TREE = '^';
		public const char UNIT_ROCK = '*';
		public const char UNIT_ACORN = 'a';
		public const char UNIT_GOLDEN_ACORN = 'A';
		public const char UNIT_HOG = 'H';
		public const char UNIT_SQUIRREL = 'S';
		public const char UNIT_SQUIRRELEVIL = 's';
		public const char UNIT_WOLF = 'W';
		public const char UNIT_BEAR = 'B';
		public const char UNIT_ALLIGATOR = 'G';
		public const char UNIT_TRAP = 'T';
		public const char UNIT_FOOTSTEPS = 'F';
		public const char UNIT_SWAMP = 'M';
		public const char UNIT_PORCUPINE = 'P';
        public const char UNIT_SNAKE = 'K';
		

		// Food chain
		public const int FOODCHAIN_SWAMP = -2;
		public const int FOODCHAIN_ROCK = -1;
		public const int FOODCHAIN_TREE = 0;
		public const int FOODCHAIN_ACORN = 1;
		public const int FOODCHAIN_GOLDEN_ACORN = 2;
		public const int FOODCHAIN_SQUIRRELEVIL = 3;
		public const int FOODCHAIN_SQUIRREL = 4;
		public const int FOODCHAIN_HOG = 5;
		public const int FOODCHAIN_WOLF = 6;
		public const int FOODCHAIN_BEAR = 7;
		public const int FOODCHAIN_TRAP = 8;
		public const int FOODCHAIN_ALLIGATOR = 9;
		public const int FOODCHAIN_SNAKE = 10;
		public const int FOODCHAIN_PORCUPINE = 11;
		
	//===========================================================================
		
		// Move Type
		public const int MOVE_TYPE_HORIZONTAL = 0;
		public const int MOVE_TYPE_VERTICAL = 1;

		// Animation manager
		public const float DRAG_ANIMAL_DISTANCE = 0.6f;
		
		
		// Animation Types
		public const int BEHAVIOR_UP = 8;
		public const int BEHAVIOR_DOWN = 2;
		public const int BEHAVIOR_LEFT = 4;
		public const int BEHAVIOR_RIGHT = 6;
		
		public const int BEHAVIOR_DIE = 7;
		public const int BEHAVIOR_STOP = 10;
		public const int BEHAVIOR_WIN = 11;
		public const int BEHAVIOR_EAT = 12;
		public const int BEHAVIOR_SAD = 13;
		public const int BEHAVIOR_ATTACK = 14;
		public const int BEHAVIOR_TRAPPED = 15;
		public const int BEHAVIOR_CAMERA = 16;
		public const int BEHAVIOR_SWAMP = 17;
		public const int BEHAVIOR_SWAMP_DURING_ROLL = 18;
		public const int BEHAVIOR_ROLL_KILL = 19;		
		public const int BEHAVIOR_ROLL_DIE = 20;
		public const int BEHAVIOR_DELAY = 21;
		
		// Direction helper
		public const int DIRECTION_UP = 8;
		public const int DIRECTION_DOWN = 2;
		public const int DIRECTION_LEFT = 4;
		public const int DIRECTION_RIGHT = 6;

	//===========================================================================
		
		// BOARD OBJECT POSITIONING
		public const float POSITION_BOARD_START_X = -3.5f;		// X position in space of board[0,0]
		public const float POSITION_BOARD_START_Y = 1.6f;		// Y position in space of board[0,0]

        public const float POSITION_BOARD_START_X_HELP = -2f;   // X position in space of board[0,0] for the first help level
        public const float POSITION_BOARD_START_Y_HELP = 0f; // Y position in space of board[0,0] for the first help level

		// Development Note:
		//
		// +Boar Row 0
		// |
		// |
		// |
		// |
		// ----------------- -Board Row 9
		// +Board Col 0 
		// |
		// |
		// |
		// |
		// ----------------- - Board Col 9


	//===========================================================================

		// Animation object
		// animation speed
		public const float ANIMATION_SPEED_FAST = 2.0f;
		public const float ANIMATION_SPEED_NORMAL = 1.2f;
		public const float ANIMATION_SPEED_ROLL = 0.03f;
		
		// DEVELOPMENT INFO: OffScreenTiles have a size of 256x256 while onscreen tiles are 128x128. To by pass the
		// offscreen problem we need to Move the object half the tile size plus then the difference in width and heights of the localobjects.
		// So Offset is (MoveValue + ((offscreentilewidth or height - onscreentilewidth or height)))  x/2
		// MoveValue = TILE_WIDTH_HALF = 2.56 / 2 = 1.28
		// offscreentilewidth = (EARTH_T_L_R_WIDTH/2)
		// onscreentilehwidth = (MAPS_TILEWIDTH/2)
		// Position = MoveValue + ((EARTH_T_L_R_WIDTH/2 or EARTH_T_L_R_HEIGHT/2) - (MAPS_TILEWIDTH/2 or MAPS_TILEHEIGHT/2)) / 2; 
		
		public const int OBJECT_LEVEL_PLANE = 1; //index of board plane object (rocks, trees, footsteps)
		public const int OBJECT_LEVEL_CHARACTER_PLANE = 2; //index of character plane object
		public const int OBJECT_LEVEL_CHARACTER_SUB_PLANE = 3; //index of character animation plane object
		
		// border / scroll values
		public const float BORDER_LEFT = -2.1f; 
		public const float BORDER_RIGHT = 2.1f;
		public const float BORDER_UP = 4f;
		public const float BORDER_DOWN = -27f;
		
		// scrolling
		public const float SCROLLING_SPEED = 1f; // usually 3f
		public const float SCROLLING_THRESHOLD = 0.1f;
			
		
		// @2 Screen types
		/*
		 * SMALL	= 320x240	iPhone 2G/3G
		 * MEDIUM	= 480x320	iPhone 4G
		 * LARGE	= 768x576	iPad Magazine	
		 * VERY LARGE = 1024x768	iPad1	
		 * HUGE	= 2048x1536	Microsoft Surface
		 * */
		public const int SCREEN_TYPE_SMALL = 1;
		public const int SCREEN_TYPE_MEDIUM = 2;
		public const int SCREEN_TYPE_LARGE = 3;
		public const int SCREEN_TYPE_VERY_LARGE = 4;
		public const int SCREEN_TYPE_HUGE = 5;
		
	//===========================================================================
		
		// Main Levels Screen
		public const int NUM_OF_PACKAGES = 4;
		/// <summary>
		/// Each entry must equal the sum of that package's LEVELS_PAGES row: 18 + 18 = 36.
		/// </summary>
		public static readonly int[] NUM_OF_LEVELS_IN_PACKAGE = new int[] { 36, 36, 36, 36 };
		
		// [pkg 1]: 0
		// [pkg 2]: [ 6 ]*5 + [ 5 ] = 35
		// [pkg 3]: 	[ 6 ]*10 + [ 5 ]*5  = 85
		// [pkg 4]: 	[ 6 ]*15 + [ 5 ]*10 = 140
		public static readonly int[] NUM_OF_STARS_TO_OPEN_NEXT_PACKAGE = new int[] { 0, 35, 70, 105 };
		
		// Total number we could give = (Sigma(1,15) i) + (Sigma(1,10) i) = 120+55=175
		// Space Between Trails = ( 175-(175%16) ) / 17 = 10
		// 
		// A. Levels per page
		// ----------------------------------------------
		// 17cm / (4.69cm / 2 + 10 * x + 7.5 * y)
		public static readonly int[][] LEVELS_PAGES = new int[][] 
		{
			new int[] { 18, 18 },
            new int[] { 18, 18 },
			new int[] { 18, 18 },
			new int[] { 18, 18 },
		};

		public static readonly int[][] LEVELS_PAGES_OPEN_LOCKS = new int[][] 
		{
			new int[] { 0, 18},
			new int[] { 0, 18},
			new int[] { 0, 18},
			new int[] { 0, 18},
		};

		/// <summary>
		/// Only page 0 of package 1 starts opened.
		/// </summary>
		public static readonly int[][] LEVELS_PAGES_DEFAULT_LOCK_STATUS = new int[][] 
		{
			new int[] { PAGE_STATUS_OPENED, PAGE_STATUS_LOCKED }, 
			new int[] { PAGE_STATUS_LOCKED, PAGE_STATUS_LOCKED },
			new int[] { PAGE_STATUS_LOCKED, PAGE_STATUS_LOCKED },
			new int[] { PAGE_STATUS_LOCKED, PAGE_STATUS_LOCKED },
		};

		// Localization
		public const int LANG_ENG = 0;
		public const int LANG_RUS = 1;
		public const int LANG_SPN = 2;
		
		private static readonly bool[] P_LITE_PACKAGES = new bool[] { true, false, false, false };
		/// <summary>
		/// Levels available per package in the lite setup before rating.
		/// </summary>
		private static readonly int[] P_LITE_LEVELS = new int[] { 18, 0, 0, 0}; // full=36
		
		private static readonly bool[] P_LITE_PACKAGES_RATED = new bool[] { true, true, false, false };
		/// <summary>
		/// After rating, package 2 also opens with 6 levels.
		/// </summary>
		private static readonly int[] P_LITE_LEVELS_RATED = new int[] { 18, 6, 0, 0}; // full=36
		
		// Lock / Opened display
		public const int PAGE_STATUS_LOCKED = 0;
		public const int PAGE_STATUS_ANIMATING = 1;
		public const int PAGE_STATUS_OPENED = 2;
		
		// For writing messages
		public static string[] LANG_PREFIX = { "eng_", "rus_", "spn_" };
		

		/*
		* @Type: Auto Window for Help System
		* @Param: 
		* 		type = 1 is 'hog ate acorn'
		* 		type = 2 is 'mouse ate acorn'
		* 		type = 3 is 'hog killed squirrel'
		* 		type = 4 is 'alligator killed squirrel'
		* 		type = 5 is 'wolf killed squirrel'
		* 		type = 6 is 'snake killed squirrel'
		* 		type = 7 is 'porcupine killed squirrel'
		* 		type = 8 is 'squirrel went in swamp'
		*/

		// @4 Help sequence identifiers
		public const int LEVEL_FAILED_NONE = 0;
		public const int LEVEL_FAILED_HOG_EAT_ACORN = 1;
		public const int LEVEL_FAILED_MOUSE_EAT_ACORN = 2;
		public const int LEVEL_FAILED_HOG_KILL_SQUIRREL = 3;
		public const int LEVEL_FAILED_ALLIGATOR_KILL_SQUIRREL = 4;
		public const int LEVEL_FAILED_WOLF_KILL_SQUIRREL = 5;
		public const int LEVEL_FAILED_SNAKE_KILL_SQUIRREL = 6;
		public const int LEVEL_FAILED_PORCUPINE_KILL_SQUIRREL = 7;
		public const int LEVEL_FAILED_SQUIRREL_IN_SWAMP = 8;
		
		// @5 Tile offset for textures (time to get temporary from arrays)		
        public static Vector2 TEXTURE_OFFSET_BO_CHARACTER = new Vector2(0.00f, 0.75f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_HORIZONTAL1 = new Vector2(0.00f, 0.50f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_HORIZONTAL2 = new Vector2(0.25f, 0.50f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_HORIZONTAL3 = new Vector2(0.50f, 0.50f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_VERTICAL1 = new Vector2(0.00f, 0.00f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_VERTICAL2 = new Vector2(0.25f, 0.00f);
        public static Vector2 TEXTURE_OFFSET_BO_ROLL_VERTICAL3 = new Vector2(0.50f, 0.00f);
        /// <summary>
        /// Three roll frames per direction, played in array order.
        /// </summary>
        public static Vector2[] ROLL_HORIZONTAL = { TEXTURE_OFFSET_BO_ROLL_HORIZONTAL1, TEXTURE_OFFSET_BO_ROLL_HORIZONTAL2, TEXTURE_OFFSET_BO_ROLL_HORIZONTAL3 };
        public static Vector2[] ROLL_VERTICAL = { TEXTURE_OFFSET_BO_ROLL_VERTICAL1, TEXTURE_OFFSET_BO_ROLL_VERTICAL2, TEXTURE_OFFSET_BO_ROLL_VERTICAL3 };


        public static Vector2 TEXTURE_OFFSET_SEC_VERTICAL = new Vector2(0.75f, 0.00f);
        public static Vector2 TEXTURE_OFFSET_SEC_HORIZONTAL = new Vector2(0.75f, 0.50f);

		// @5 Start Window
		public const float StartWindowCloseDelta = 0.5f;

        // @6 Help Sequences
        public static enHelpSequence[] HelpSequences = new enHelpSequence[] {
            new enHelpSequence(4, new int[] { 1,2,3 }), 
            new enHelpSequence(3, new int[] { 5,6,7,8 }), 
            new enHelpSequence(2, new int[] { 9,10,11,12 }), 
            new enHelpSequence(1, new int[] { 13,14,15,16 })
        };

    // @StaticFunctions
    public static int GetPageIdByLevelId(int packageId, int level) {
        int Max = 0;
			
        for (int Page = 0; Page < Constants.LEVELS_PAGES.Length; Page++)
        {
            Max += Constants.LEVELS_PAGES[packageId - 1][Page];

            if (level <= Max)
            {
                return Page;
            }

        }

        return 0;
    }

    /// <summary>
    /// Both lite getters return the rated tables.
    /// </summary>
    public static bool[] GetLitePackages() {
    	return P_LITE_PACKAGES_RATED;
    }
    
    public static int[] GetLiteLevels() {
    	return P_LITE_LEVELS_RATED;
    }

    /// <summary>
    /// Returns null when no sequence has the given type.
    /// </summary>
    public static enHelpSequence GetHelpSequence(int type) {
        for (int i = 0; i < Constants.HelpSequences.Length; i++) {
            if (Constants.HelpSequences[i].type == type) {
                return Constants.HelpSequences[i];
            }
        }
        return null;
    }

}
