/*
 * Holds the game's sound catalogue as static enSoundItem fields, each built from a path under a
 * category folder. An instance wraps one goBoardObject. getRollSound maps its unit type to a
 * Rolling entry, and playAnimationAudio plays an animation's start sound through MainSound's game
 * SFX player.
 */
using UnityEngine;

public class mgCharacterSounds {	
	private goBoardObject go;

	public mgCharacterSounds(goBoardObject go)
	{
		this.go = go;
	}
	/// <summary>
	/// These are static, so every instance and caller shares one set of items, initialised before
	/// the type is first used. The doubled backslash in each literal is the C# escape for a single
	/// backslash in the path.
	/// </summary>
	public static enSoundItem RollSquirrel = new enSoundItem("Rolling\\RollSquirrel");
	public static enSoundItem RollBear = new enSoundItem("Rolling\\RollBear");
	public static enSoundItem RollCrocodile = new enSoundItem("Rolling\\RollCrocodile");
	public static enSoundItem RollHog = new enSoundItem("Rolling\\RollHog");
	public static enSoundItem RollPorcupine = new enSoundItem("Rolling\\RollPorcupine");
	public static enSoundItem RollSnake = new enSoundItem("Rolling\\RollSnake");
	public static enSoundItem RollMouse = new enSoundItem("Rolling\\RollMouse");
	public static enSoundItem RollWolf = new enSoundItem("Rolling\\RollWolf");
		
	
	public static enSoundItem Acorn_EatenByHog = new enSoundItem("Acorn\\Acorn_EatenByHog");
	public static enSoundItem Acorn_EatenByMouse = new enSoundItem("Acorn\\Acorn_EatenByMouse");
	public static enSoundItem Acorn_TakenBySquirrel = new enSoundItem("Acorn\\Acorn_TakenBySquirrel");
	
	/// <summary>
	/// Some entries pass extra constructor arguments, whose meaning is defined by enSoundItem; the
	/// rest use its single-argument form.
	/// </summary>
	public static enSoundItem Attack_Bear_VS_Wolf = new enSoundItem("Attacks\\Attack_Bear_VS_Wolf", 16000);
	public static enSoundItem Attack_Crocodile_VS_HogMouseSquirrel = new enSoundItem("Attacks\\Attack_Crocodile_VS_HogMouseSquirrel");
	public static enSoundItem Attack_Hog_VS_MouseSquirrel = new enSoundItem("Attacks\\Attack_Hog_VS_MouseSquirrel");
	public static enSoundItem Attack_Snake_VS_SquirrelMouse = new enSoundItem("Attacks\\Attack_Snake_VS_SquirrelMouse");
	public static enSoundItem Attack_Trap_VS_BearWolfHog = new enSoundItem("Attacks\\Attack_Trap_VS_BearWolfHog");
	public static enSoundItem Attack_Wolf_VS_HogMouseSquirrel = new enSoundItem("Attacks\\Attack_Wolf_VS_HogMouseSquirrel");
	
	public static enSoundItem Hit_Mouse_Porcupine = new enSoundItem("Attacks\\Hit_Mouse_Porcupine");
	public static enSoundItem Hit_Squirrel_Porcupine = new enSoundItem("Attacks\\Hit_Squirrel_Porcupine");
	
	public static enSoundItem Effects_AnimalDies_BecomeAngel = new enSoundItem("Effects\\AnimalDies_BecomeAngel");
	/// <summary>
	/// The _Trap and _Roll variants reuse the BecomeAngel path and differ from it only in their
	/// extra arguments.
	/// </summary>
	public static enSoundItem Effects_AnimalDies_BecomeAngel_Trap = new enSoundItem("Effects\\AnimalDies_BecomeAngel",0,0.3f);
	public static enSoundItem Effects_AnimalDies_BecomeAngel_Roll = new enSoundItem("Effects\\AnimalDies_BecomeAngel",0,0.65f);
	public static enSoundItem Effects_GameEnd_RecieveAcorns = new enSoundItem("Effects\\GameEnd_RecieveAcorns");
	public static enSoundItem Effects_PressButton = new enSoundItem("Effects\\PressButton",0,0,0.7f);
	public static enSoundItem Effects_ReceiveAchievement = new enSoundItem("Effects\\ReceiveAchievement");
	public static enSoundItem Effects_SelectLevel = new enSoundItem("Effects\\SelectLevel");
	public static enSoundItem Effects_SelectPackage = new enSoundItem("Effects\\SelectPackage");
	public static enSoundItem Effects_SwampSplash = new enSoundItem("Effects\\SwampSplash");
	/// <summary>
	/// The space in this path is part of the asset name.
	/// </summary>
	public static enSoundItem Effects_ChainUnlock = new enSoundItem("Effects\\chain unlock");
	
	public static enSoundItem Ambient_Forest = new enSoundItem("Ambient\\Forest");
	public static enSoundItem Ambient_Snow = new enSoundItem("Ambient\\Snow");
	public static enSoundItem Ambient_Swamp = new enSoundItem("Ambient\\Swamp");
	public static enSoundItem Ambient_WildWest = new enSoundItem("Ambient\\WildWest");

	public static enSoundItem Voices_LevelCompleteSwoosh = new enSoundItem("Voices\\LevelCompleteSwoosh");
	public static enSoundItem Voices_SquirrelHappy = new enSoundItem("Voices\\SquirrelHappy", 0, 0, 0.8f);
	public static enSoundItem Voices_SquirrelSad = new enSoundItem("Voices\\SquirrelSad", 0, 0, 0.8f);
	
	public static enSoundItem EndingMusicWin = new enSoundItem("Ending\\music ending win seq",22000, 0, 0.55f);
	public static enSoundItem EndingMusicLose = new enSoundItem("Ending\\music ending lose seq",0,0,0.55f);
	public static enSoundItem EndingAcorns1 = new enSoundItem("Ending\\achieve 1", 0, 0, 0.55f);
	public static enSoundItem EndingAcorns2 = new enSoundItem("Ending\\achieve 2", 0,0,0.55f);
	public static enSoundItem EndingAcorns3 = new enSoundItem("Ending\\achieve 3", 0,0,0.55f);
	
	public enSoundItem getRollSound()
	{
		// The checks run in order and return on the first match. UNIT_SQUIRRELEVIL gets RollMouse
		// and UNIT_ALLIGATOR gets RollCrocodile.
		if(go.boardObject.Type == Constants.UNIT_SQUIRREL){
			return RollSquirrel;
		}
		if(go.boardObject.Type == Constants.UNIT_BEAR){
			return RollBear;
		}
		if(go.boardObject.Type == Constants.UNIT_ALLIGATOR){
			return RollCrocodile;
		}
		if(go.boardObject.Type == Constants.UNIT_HOG){
			return RollHog;
		}
		if(go.boardObject.Type == Constants.UNIT_PORCUPINE){
			return RollPorcupine;
		}
		if(go.boardObject.Type == Constants.UNIT_SNAKE){
			return RollSnake;
		}
		if(go.boardObject.Type == Constants.UNIT_SQUIRRELEVIL){
			return RollMouse;
		}
		if(go.boardObject.Type == Constants.UNIT_WOLF){
			return RollWolf;
		}
		// Any other unit type has no roll sound, so the caller gets null and must check it before
		// playing.
		return null;
	}
	
	public void playAnimationAudio(enAnimation a)
	{
		// Nothing plays when the animation has no start sound or that sound has no name. Otherwise
		// its delay, volume and time are passed to PlaySound unchanged.
		if(a.soundOnStart != null && a.soundOnStart.name != null)
			MainSound.Instance.GetGameSFX().PlaySound(a.soundOnStart.name, a.soundOnStart.delay, a.soundOnStart.volume, a.soundOnStart.time);	
	}
}
