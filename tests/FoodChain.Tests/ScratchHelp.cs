using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("game")]
public class ScratchHelp
{
	[Fact]
	public void Try()
	{
		Game.Start();
		for (int w = 1; w <= 16; w++) GameData.Instance.HelpAutoWindows.ApproveWindow(w);
		string row = "------,------,------,------,------,------,------,------";
		string text = "level\nSQR_A1,------,------,------,------,------,------,ACG_A1\n" + row + "\n" + row + "\n" + row + "\n" + row + "\n" + row;
		BaseCamera.Instance.LevelsAssets[0] = (TextAsset)typeof(TextAsset).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string) }, null).Invoke(new object[] { "P1", text });
		GameData.Instance.packageId = 1; GameData.Instance.levelId = 1;
		BaseCamera.LoadScreen(Constants.SCREEN_GAME);
		Player.Wait(2);
		foreach (int w in new[]{1,2,3,5,6,7,8,9,10,11,12,13,14,15,16}) {
			int n0 = Game.Log.Count;
			goHelp.Instance.Show(new enHelpSequence(0, new[]{w}));
			Player.Wait(1.5f);
			int max = mgHelpWindows.HelpAnimations.Count;
			Player.Wait(14);
			System.Console.WriteLine("window " + w + " anims left " + mgHelpWindows.HelpAnimations.Count + " (had " + max + ") playing " + goHelp.Instance.checkActiveAnimations());
			var seen = new HashSet<string>(); for (int i = n0; i < Game.Log.Count; i++) { var l = Game.Log[i]; if (seen.Add(l) && !l.Contains("=Medium") && !l.StartsWith("Loaded Resource") && !l.StartsWith("Playing")) System.Console.WriteLine("LOG " + l); }
			goHelp.Instance.Hide(); goHelp.Instance.Dispose(); Player.Wait(1);
		}
	}
}
