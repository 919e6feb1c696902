using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

[Collection("game")]
public class PauseSettingsHelpTests
{
	readonly ITestOutputHelper o;
	public PauseSettingsHelpTests(ITestOutputHelper o) { this.o = o; }

	static void Level(int pkg, string rows)
	{
		BaseCamera.Instance.LevelsAssets[pkg - 1] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance,
			null, new[] { typeof(string), typeof(string) }, null).Invoke(new object[] { "P" + pkg, "level\n" + rows });
	}

	[Theory]
	[InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)]
	public void Scratch(int pkg)
	{
		Game.Start();
		string e = "------,------,------,------,------,------,------,------\n";
		Level(pkg, "SQR_A1,------,------,------,------,------,------,ACG_A1\n" + e + e + e + e + e);
		for (int w = 1; w <= 16; w++) GameData.Instance.HelpAutoWindows.ApproveWindow(w);
		GameData.Instance.packageId = pkg; GameData.Instance.levelId = 1;
		BaseCamera.LoadScreen(Constants.SCREEN_GAME);
		Game.Run("wait 2", "tap 10 440", "wait 1");
		o.WriteLine("timescale " + Time.timeScale + " pause " + (Game.Find("btn_resume_pause") != null));
		Game.Run("tap 105 135", "wait 0.1");
		o.WriteLine("help " + GameData.Instance.IsHelpDisplayed + " gui " + GameData.Instance.isGUILayerActive);
		for (int i = 0; i < 6; i++)
		{
			var pos = new List<string>();
			for (int t = 0; t < 150; t++)
			{
				Player.Step();
				var root = Game.Find("Root");
				if (root != null && t % 15 == 0)
				{
					string s = "";
					foreach (Transform c in root.transform) s += c.name[3] + "" + c.position.x.ToString("0.0") + "," + c.position.y.ToString("0.0") + " ";
					var hand = Game.Find("Hand");
					pos.Add(s + (hand != null && hand.animation.isPlaying ? " hand" : ""));
				}
			}
			o.WriteLine("window " + i + ": " + string.Join(" | ", pos));
			Game.Run("tap 707 47", "wait 0.5");
			o.WriteLine(" after ok help " + GameData.Instance.IsHelpDisplayed);
			if (!GameData.Instance.IsHelpDisplayed) break;
		}
		foreach (var l in new HashSet<string>(Game.Log)) if (l.Contains("xception") || l.Contains("  at ")) o.WriteLine("LOG " + l);
	}
}
