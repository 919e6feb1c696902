using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("game")]
public class MoveTests
{
	static GameObject cam;

	// Level 1 of package 1 made of the given 6 rows, loaded by mgLoadGame; the pieces placed from their prefabs.
	static enBoardMatrix Load(params string[] rows)
	{
		Game.NewState();
		new mgHelpWindows();
		new GameObject("Micro").AddComponent<MicroAnimationsManager>();
		cam = new GameObject("Camera");
		cam.AddComponent<Camera>().orthographicSize = 3.6f;
		GameObject holder = new GameObject("Main");
		holder.SetActive(false);
		Main main = holder.AddComponent<Main>();
		BaseCamera.Instance = main;
		GameData.Instance.mainScript = main;
		main.LevelsAssets[0] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string) }, null)
			.Invoke(new object[] { "P1", "test\n" + string.Join("\n", rows) });
		GameData.Instance.GameLoader.LoadLevel(1, 1);
		foreach (enBoardObject bo in GameData.Instance.Matrix.SortedBoardObjects)
		{
			GameObject go = (GameObject)Object.Instantiate(main.GetPrefabActor(bo.Type));
			if (bo.Type == '^')
				go.GetComponent<goTree>().InitObject(bo.TypeTextureOffset, bo.PositionRow, bo.PositionCol);
			else
			{
				bo.scriptBoardObject = go.GetComponent<goBoardObject>();
				bo.scriptBoardObject.boardObject = bo;
			}
		}
		MicroAnimationsManager.Instance.Begin();
		Player.Step(2);
		return GameData.Instance.Matrix;
	}

	static void Swipe(enBoardObject bo, int direction)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(bo.scriptBoardObject.transform.position);
		Vector2 from = new Vector2(p.x, p.y);
		Vector2 d = direction == 6 ? new Vector2(100, 0) : direction == 4 ? new Vector2(-100, 0) : direction == 8 ? new Vector2(0, 100) : new Vector2(0, -100);
		preloadGame.TouchedObject = bo;
		GameData.Instance.input = new PxInputData { InputPosition = from, InitialInputPosition = from, InputTouchPhase = TouchPhase.Began };
		Player.Step();
		GameData.Instance.input = new PxInputData { InputPosition = from + d, InitialInputPosition = from, InputTouchPhase = TouchPhase.Moved };
		Player.Step();
		GameData.Instance.input = null;
	}

	static bool Playing => GameData.Instance.Matrix.checkActiveAnimations() || GameData.Instance.AnimationsManager.WorldAnimations.Count > 0;

	static int Settle()
	{
		int frames = 0;
		while (Playing && frames < 300) { Player.Step(); frames++; }
		return frames;
	}

	const string E = "------,------,------,------,------,------,------,------";

	[Fact]
	public void RollStopsAtTree()
	{
		enBoardMatrix m = Load("SQR_A1,------,------,------,TRE_A2,------,------,------", E, E, E, E, E);
		enBoardObject sq = m.GetSquirrel();
		Swipe(sq, 6);
		Assert.Equal(3, sq.PositionCol);
		Assert.Equal(1, GameData.Instance.NumOfMoves);
		int f = Settle();
		System.Console.WriteLine("frames " + f + "\n" + string.Join("\n", Game.Log));
		Assert.Equal(new Vector3(-0.5f, 1.6f, 0), sq.scriptBoardObject.transform.position);
	}
}
