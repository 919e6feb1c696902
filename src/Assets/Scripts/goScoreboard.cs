/*
 * Shows the end-of-level result and waits for a tap. Start writes the win or loss text into the
 * Text child. While world animations remain, Update keeps the scoreboard parked off-screen, then
 * moves it into view and checks touches. A tap on its own collider reloads the game screen and
 * destroys the scoreboard, advancing the level only after a win.
 */
using UnityEngine;

public class goScoreboard : MonoBehaviour {

	void Start () 
	{
		GameObject textObject = mgUnityUtils.FindChild(gameObject, "Text");
		if(GameData.Instance.GameStatus == Constants.GAME_STATUS_WIN)
		{
			textObject.GetComponent<TextMesh>().text = "Level Complete";	
		}
		else if(GameData.Instance.GameStatus == Constants.GAME_STATUS_LOST)
		{
			textObject.GetComponent<TextMesh>().text = "Level Failed!";
		}	
	}

	void Update () 
	{
		if(GameData.Instance.AnimationsManager.WorldAnimations.Count != 0)
			transform.position = new Vector3(-5,-10,0);
		else
		{
			transform.position = new Vector3(0.0f,-0.5f,-3.0f);
			
			HandleUserTouchObject();
		}
	}
	
	public void HandleUserTouchObject()
	{
		if((GameData.Instance.inputRaycastResult) && (GameData.Instance.inputRaycastHit.collider.gameObject == gameObject))
		{
			if(GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
			{
			
				if(GameData.Instance.GameStatus == Constants.GAME_STATUS_WIN)
					GameData.Instance.levelId++;

				BaseCamera.LoadScreen(Constants.SCREEN_GAME);
				
				GameData.Instance.mainScript.goScoreBoardInstance = null;
				
				Destroy(gameObject);
				
			}
		}
	}
}
