/*
 * Hides the first MeshRenderer found on this object or its children, and shows the scoreboard if
 * the game is lost.
 */
using UnityEngine;

public class AutoHide : MonoBehaviour
{
	public AutoHide()
	{
	}

	void Start()
	{
	}

	void Update()
	{
	}

	public void Hide()
	{
		((Renderer)this.gameObject.GetComponentInChildren(typeof(MeshRenderer))).enabled = false;
		if (GameData.Instance.GameStatus == Constants.GAME_STATUS_LOST) {
			preloadGame.Instance.ShowScoreBoard();
		}
	}
}
