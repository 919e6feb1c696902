/*
 * Describes one animation request and maps it to an animation or camera clip name. A unit request
 * carries a unit type code, a behavior and a direction. A cell request carries a behavior and a
 * board row and column, with the unit type fixed to '-'. Name picks a clip string by testing the
 * behavior first, then the unit type, direction and isStuck flag, and returns null when no
 * combination matches. ObjectLevel derives the drawing layer from the behavior alone.
 */
using UnityEngine;

public struct enAnimationType
{
	/// <summary>
	/// Single-character unit code; matching is case-sensitive, so 's' and 'S' select different
	/// clips.
	/// </summary>
	public char unitType;
	/// <summary>
	/// Compared against the Constants.BEHAVIOR_ values; it is the first key tested in both Name and
	/// ObjectLevel.
	/// </summary>
	public int behavior;
	/// <summary>
	/// Compared against Constants.DIRECTION_ values, and only for unit types whose clips differ per
	/// facing.
	/// </summary>
	public int direction;
	/// <summary>
	/// Row and col are read only by the camera branch of Name.
	/// </summary>
	public int row;
	public int col;
	/// <summary>
	/// Selects swamp or alternate clip variants for some unit types; for example, 'S' dying gives
	/// ANIM_squirrel_die_swamp instead of ANIM_squirrel_die.
	/// </summary>
	public bool isStuck;
	/// <summary>
	/// Unit request: row and col are zeroed, so the camera branch of Name finds no match for it.
	/// </summary>
	public enAnimationType(char unitType, int behavior, int direction, bool isStuck)
	{	
		this.unitType = unitType;
		this.behavior = behavior;
		this.direction = direction;
		this.row = 0;
		this.col = 0;
		this.isStuck = isStuck;
	}
	
	/// <summary>
	/// Cell request: unitType becomes '-', so no unit-specific clip can match, and only
	/// behavior-wide clips or the camera clips apply.
	/// </summary>
	public enAnimationType(int behavior, int row, int col, bool isStuck)
	{	
		this.behavior = behavior;
		this.row = row;
		this.col = col;
		this.unitType = '-';
		this.direction = 4;
		this.isStuck = isStuck;
	}
	
	/// <summary>
	/// Tests behaviors in sequence and returns at the first match. The roll, stop and swamp
	/// behaviors return a fixed clip whatever the unit type. The other behaviors narrow by unit
	/// type and, where clips differ by facing, by direction. If no inner test matches, control
	/// falls through to the later behavior tests and, failing those, to null.
	/// </summary>
	public string Name
	{
		get{
			if(this.behavior == Constants.BEHAVIOR_DOWN)
        	{
        		return "ANIM_Roll_down";
        	}
        	if(this.behavior == Constants.BEHAVIOR_UP)
        	{
        		return "ANIM_Roll_up";
        	}
        	if(this.behavior == Constants.BEHAVIOR_LEFT)
        	{
        		return "ANIM_Roll_left";
        	}
        	if(this.behavior == Constants.BEHAVIOR_RIGHT)
        	{
        		return "ANIM_Roll_right";
        	}
			if(this.behavior == Constants.BEHAVIOR_STOP)
        	{
				return "ANIM_stop";
        	}
        	
        	// Only 'S' and 'A' have win clips; 'S' ignores direction, while 'A' needs one of the
        	// four directions.
        	if(this.behavior == Constants.BEHAVIOR_WIN)
        	{
        		if(this.unitType == 'S')
        		{
        			return "ANIM_sqirrel_win";
            	}
        		if((this.unitType == 'A') && (this.direction == Constants.DIRECTION_DOWN))
        		{
        			return "ANIM_acorn_won_down";
            	}
        		if((this.unitType == 'A') && (this.direction == Constants.DIRECTION_UP))
        		{
        			return "ANIM_acorn_won_up";
            	}
        		if((this.unitType == 'A') && (this.direction == Constants.DIRECTION_LEFT))
        		{
        			return "ANIM_acorn_won_left";
            	}
        		if((this.unitType == 'A') && (this.direction == Constants.DIRECTION_RIGHT))
        		{
        			return "ANIM_acorn_won_right";
            	}
        	}
        	if(this.behavior == Constants.BEHAVIOR_ATTACK)
        	{
        		if((this.unitType == 'H') && (this.direction == Constants.DIRECTION_DOWN))
        		{
        			return "ANIM_hog_attack_down";
            	}
        		if((this.unitType == 'H') && (this.direction == Constants.DIRECTION_UP))
        		{
        			return "ANIM_hog_attack_up";
            	}
        		if((this.unitType == 'H') && (this.direction == Constants.DIRECTION_LEFT))
        		{
        			return "ANIM_hog_attack_left";
            	}
        		if((this.unitType == 'H') && (this.direction == Constants.DIRECTION_RIGHT))
        		{
        			return "ANIM_hog_attack_right";
            	}
				if(this.unitType == 'W')
	        	{
	        		return "ANIM_wolf_attack";
	            }
				if(this.unitType == 'B')
	        	{
	        		return "ANIM_bear_attack";
	            }
				if(this.unitType == 'T')
	        	{
	        		return "ANIM_bearTrap_attack";
	            }
				// isStuck picks between the plain and the swamp attack clip for 'G'.
				if(this.unitType == 'G' && !isStuck)
	        	{
	        		return "ANIM_crocodile_attack";
	            }
				if(this.unitType == 'G' && isStuck)
	        	{
	        		return "ANIM_crocodile_swamp_attack";
	            }
        		if((this.unitType == 'P') && (this.direction == Constants.DIRECTION_DOWN))
        		{
        			return "ANIM_porcupine_hit_down";
            	}
        		if((this.unitType == 'P') && (this.direction == Constants.DIRECTION_UP))
        		{
        			return "ANIM_porcupine_hit_up";
            	}
        		if((this.unitType == 'P') && (this.direction == Constants.DIRECTION_LEFT))
        		{
        			return "ANIM_porcupine_hit_left";
            	}
        		if((this.unitType == 'P') && (this.direction == Constants.DIRECTION_RIGHT))
        		{
        			return "ANIM_porcupine_hit_right";
            	}
				if(this.unitType == 'K')
	        	{
	        		return "ANIM_snake_attack";
	            }
        	}
			if(this.behavior == Constants.BEHAVIOR_DELAY)
        	{
        		if(this.unitType == 'S')
        		{
        			return "ANIM_squirrel_swamp_delay";
            	}
        	}
        	// Roll-kill clips are per direction for 's', 'S' and 'K', while 'P' has one clip for
        	// every direction.
        	if(this.behavior == Constants.BEHAVIOR_ROLL_KILL)
        	{
        		if((this.unitType == 's') && (this.direction == Constants.DIRECTION_DOWN))
        		{
        			return "ANIM_mouse_hit_porcupine_down_die";
            	}
        		if((this.unitType == 's') && (this.direction == Constants.DIRECTION_UP))
        		{
        			return "ANIM_mouse_hit_porcupine_up_die";
            	}
        		if((this.unitType == 's') && (this.direction == Constants.DIRECTION_LEFT))
        		{
        			return "ANIM_mouse_hit_porcupine_left_die";
            	}
        		if((this.unitType == 's') && (this.direction == Constants.DIRECTION_RIGHT))
        		{
        			return "ANIM_mouse_hit_porcupine_right_die";
            	}
        		if((this.unitType == 'S') && (this.direction == Constants.DIRECTION_DOWN))
        		{
        			return "ANIM_squirrel_hit_porcupine_down_die";
            	}
        		if((this.unitType == 'S') && (this.direction == Constants.DIRECTION_UP))
        		{
        			return "ANIM_squirrel_hit_porcupine_up_die";
            	}
        		if((this.unitType == 'S') && (this.direction == Constants.DIRECTION_LEFT))
        		{
        			return "ANIM_squirrel_hit_porcupine_left_die";
            	}
        		if((this.unitType == 'S') && (this.direction == Constants.DIRECTION_RIGHT))
        		{
        			return "ANIM_squirrel_hit_porcupine_right_die";
            	}
				if(this.unitType == 'P')
	        	{
	        		return "ANIM_porcupine_hit";
	            }
				if((this.unitType == 'K') && (this.direction == Constants.DIRECTION_DOWN))
	        	{
	        		return "ANIM_snake_hit_porcupine_down_die";
	            }
				if((this.unitType == 'K') && (this.direction == Constants.DIRECTION_UP))
	        	{
	        		return "ANIM_snake_hit_porcupine_up_die";
	            }
				if((this.unitType == 'K') && (this.direction == Constants.DIRECTION_LEFT))
	        	{
	        		return "ANIM_snake_hit_porcupine_left_die";
	            }
				if((this.unitType == 'K') && (this.direction == Constants.DIRECTION_RIGHT))
	        	{
	        		return "ANIM_snake_hit_porcupine_right_die";
	            }
        	}
        	if(this.behavior == Constants.BEHAVIOR_SAD)
        	{
        		if(this.unitType == 'S')
        		{
        			return "ANIM_sqirrel_sad";
            	}
        	}
			if(this.behavior == Constants.BEHAVIOR_EAT)
        	{
        		if(this.unitType == 's')
        		{
        			return "ANIM_mouse_eat";
            	}
        		if(this.unitType == 'H')
        		{
        			return "ANIM_hog_eat";
            	}
        		if(this.unitType == 'S')
        		{
        			return "ANIM_sqirrel_eat";
            	}
        	}
			if(this.behavior == Constants.BEHAVIOR_ROLL_DIE)
        	{
        		if(this.unitType == 'K')
        		{
        			return "ANIM_snake_hit_porcupine_die";
            	}
				if(this.unitType == 'S')
	        	{
	        		return "ANIM_squirrel_hit_porcupine_die";
				}
				if(this.unitType == 's')
	        	{
	        		return "ANIM_mouse_hit_porcupine_die";
				}
        	}
        	// For 'S', 's' and 'H' the isStuck flag picks the swamp variant; for 'K' it picks the
        	// full variant.
        	if(this.behavior == Constants.BEHAVIOR_DIE)
        	{
	        	if((this.unitType == 'S') && (!this.isStuck))
        		{
        			return "ANIM_squirrel_die";
            	}
				if((this.unitType == 'S') && (this.isStuck))
	        	{
	        		return "ANIM_squirrel_die_swamp";
	            }
        		if(this.unitType == 'A')
        		{
        			return "ANIM_goldenacorn_eaten";
            	}
        		if((this.unitType == 's') && (!this.isStuck))
        		{
        			return "ANIM_mouse_die";
            	}
				if((this.unitType == 's') && (this.isStuck))
	        	{
	        		return "ANIM_mouse_die_swamp";
	            }
        		if((this.unitType == 'H') && (!this.isStuck))
        		{
        			return "ANIM_hog_die";
            	}
				if((this.unitType == 'H') && (this.isStuck))
	        	{
	        		return "ANIM_hog_die_swamp";
	            }
				if(this.unitType == 'W')
	        	{
	        		return "ANIM_wolf_die";
	            }
				if(this.unitType == 'B')
	        	{
	        		return "ANIM_bear_die";
	            }
        		if(this.unitType == 'a')
        		{
        			return "ANIM_acorn_eaten";
            	}
				if((this.unitType == 'K') && (!this.isStuck))
	        	{
	        		return "ANIM_snake_die";
	            }
				if((this.unitType == 'K') && (this.isStuck))
	        	{
	        		return "ANIM_snake_full_die";
	            }
        	}
        	if(this.behavior == Constants.BEHAVIOR_TRAPPED)
        	{
        		if(this.unitType == 'B')
        		{
        			return "ANIM_bear_trap_die";
            	}
        		if(this.unitType == 'H')
        		{
        			return "ANIM_hog_trap_die";
            	}
        		if(this.unitType == 'W')
        		{
        			return "ANIM_wolf_trap_die";
            	}
        	}
			// Both swamp behaviors return their splash clip for every unit type; the during-roll
			// case uses the _no_events variant.
			if(this.behavior == Constants.BEHAVIOR_SWAMP)
        	{
        		return "ANIM_swamp_splash";
			}
			if(this.behavior == Constants.BEHAVIOR_SWAMP_DURING_ROLL)
        	{
        		return "ANIM_swamp_splash_no_events";
			}
 
        	// Row is tested before col, so a row from 1 to 6 wins. Row 2 with col 5 gives
        	// Camera_zoomIn_H2, while row 0 with col 5 gives Camera_zoomIn_W5. If both are outside
        	// those ranges, Name returns null.
        	if(this.behavior == Constants.BEHAVIOR_CAMERA)
        	{
        		if(this.row == 1)
        			return "Camera_zoomIn_H1";
        		if(this.row == 2)
        			return "Camera_zoomIn_H2";
        		if(this.row == 3)
        			return "Camera_zoomIn_H3";
        		if(this.row == 4)
        			return "Camera_zoomIn_H4";
        		if(this.row == 5)
        			return "Camera_zoomIn_H5";
        		if(this.row == 6)
        			return "Camera_zoomIn_H6";
        		if(this.col == 1)
        			return "Camera_zoomIn_W1";
        		if(this.col == 2)
        			return "Camera_zoomIn_W2";
        		if(this.col == 3)
        			return "Camera_zoomIn_W3";
        		if(this.col == 4)
        			return "Camera_zoomIn_W4";
        		if(this.col == 5)
        			return "Camera_zoomIn_W5";
        		if(this.col == 6)
        			return "Camera_zoomIn_W6";
        		if(this.col == 7)
        			return "Camera_zoomIn_W7";
        		if(this.col == 8)
        			return "Camera_zoomIn_W8";
        	}
        	
        	// Reached by any behavior, unit and direction combination with no clip.
        	return null;
		}
	}
	
	/// <summary>
	/// Roll and stop behaviors go to the plane layer, and both swamp splash behaviors go to the
	/// character sub-plane layer. All other behaviors go to the character plane layer.
	/// </summary>
	public int ObjectLevel
	{
		get{
        	if((this.behavior == Constants.BEHAVIOR_DOWN) || (this.behavior == Constants.BEHAVIOR_UP) || (this.behavior == Constants.BEHAVIOR_LEFT) || (this.behavior == Constants.BEHAVIOR_RIGHT) || (this.behavior == Constants.BEHAVIOR_STOP))
        		return Constants.OBJECT_LEVEL_PLANE;
			if((this.behavior == Constants.BEHAVIOR_SWAMP) || (this.behavior == Constants.BEHAVIOR_SWAMP_DURING_ROLL))
        		return Constants.OBJECT_LEVEL_CHARACTER_SUB_PLANE;
			return Constants.OBJECT_LEVEL_CHARACTER_PLANE;
		}
	}

}
