/*
 * Tests the package carousel on its own. Build makes a camera and three pages with colliders and
 * hands them to the carousel; Touch feeds it one frame of input through GameData.Instance and then
 * steps the player. Results are read from Owner's callback log, from the pages' x positions and
 * from the static IsAnimating flag.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("game")]
public class PackageSelectTests
{
	class Owner : IPackageSelect
	{
		public List<string> Log = new List<string>();
		public void onSelected(int id) { Log.Add("selected " + id); }
		public void onSelectedLocked(int id) { Log.Add("locked " + id); }
		public void onMoved(int prev, int id) { Log.Add("moved " + prev + " " + id); }
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so the log starts empty in each one; a second
	/// Build in the same test keeps the same log.
	/// </summary>
	Owner owner = new Owner();
	GameObject[] pages;
	Menu_packageSelect carousel;
	Vector2 touchStart;

	// three pages 10 world units apart around the centre one, a camera whose screen is 16.7 units wide
	Menu_packageSelect Build(int idCenter, params bool[] locked)
	{
		Player.Reset();
		GameObject cam = new GameObject("Camera");
		cam.AddComponent<Camera>().orthographicSize = 5;
		cam.transform.position = new Vector3(0, 0, -10);
		pages = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			pages[i] = new GameObject("page" + i);
			// With idCenter 1 the pages sit at x = -10, 0 and 10, so the centre page is under the
			// camera.
			pages[i].transform.localPosition = new Vector3((i - idCenter) * 10, 0, 0);
			pages[i].AddComponent<BoxCollider>().size = new Vector3(8, 4, 1);
		}
		carousel = new GameObject("selector").AddComponent<Menu_packageSelect>();
		carousel.Init(idCenter, owner, pages, locked);
		carousel.InitParams(0.5f, 0.5f);
		// One step after Init and InitParams lets the carousel run its first frame before the
		// first touch.
		Player.Step();
		return carousel;
	}

	// one frame of the touch as Main hands it over: the input, and the raycast on Began and Ended
	void Touch(TouchPhase phase, float x)
	{
		if (phase == TouchPhase.Began)
			touchStart = new Vector2(x, 240);
		GameData gd = GameData.Instance;
		gd.input = new PxInputData { InputPosition = new Vector2(x, 240), InitialInputPosition = touchStart, InputTouchPhase = phase };
		if (phase == TouchPhase.Began || phase == TouchPhase.Ended)
			gd.inputRaycastResult = Physics.Raycast(Camera.main.ScreenPointToRay(gd.input.InputPosition), out gd.inputRaycastHit);
		Player.Step();
		// Clearing the input afterwards makes later steps, such as Player.Step(20), run with no
		// touch.
		gd.input = null;
	}

	float[] PagesX() => pages.Select(p => p.transform.localPosition.x).ToArray();

	[Fact]
	public void SwipeBringsTheNextPageToTheCentreAndReportsIt()
	{
		Build(1, false, false, false);
		Touch(TouchPhase.Began, 400);
		Touch(TouchPhase.Moved, 300);	// 2 units to the left
		Assert.True(Menu_packageSelect.IsAnimating);
		Touch(TouchPhase.Ended, 300);	// the end of a swipe is no tap
		Player.Step(20);

		Assert.Equal(new[] { "moved 1 2" }, owner.Log);
		// Centring page 2 shifts every page 10 units left, so -10, 0 and 10 become -20, -10 and 0.
		Assert.Equal(new float[] { -20, -10, 0 }, PagesX());
		Assert.True(Menu_packageSelect.IsAnimating);	// level marks ignore the swipe's end until the next touch
		Touch(TouchPhase.Began, 400);
		Assert.False(Menu_packageSelect.IsAnimating);
	}

	[Fact]
	public void TapSelectsTheOpenCentrePageAndRefusesALockedOne()
	{
		Build(0, false, true, false);
		Touch(TouchPhase.Began, 400);
		// A 10-pixel slip between Began and Ended still counts as a tap.
		Touch(TouchPhase.Ended, 410);
		Assert.Equal(new[] { "selected 0" }, owner.Log);

		// MoveRight(-10) centres page 1, the locked one, so the next tap is reported as locked.
		carousel.MoveRight(-10);
		Player.Step(20);
		Touch(TouchPhase.Began, 400);
		Touch(TouchPhase.Ended, 400);
		Assert.Equal(new[] { "selected 0", "moved 0 1", "locked 1" }, owner.Log);
	}

	[Fact]
	public void EdgesStopTheCarousel()
	{
		Build(0, false, false, false);
		Touch(TouchPhase.Began, 300);
		Touch(TouchPhase.Moved, 500);	// towards a page before the first
		Touch(TouchPhase.Ended, 500);
		// At the first page neither the swipe nor MoveLeft moves anything or reports a move.
		carousel.MoveLeft(10);
		Player.Step(20);
		Assert.Empty(owner.Log);
		Assert.Equal(new float[] { 0, 10, 20 }, PagesX());

		Build(2, false, false, false);
		carousel.MoveRight(-10);
		Player.Step(20);
		Assert.Empty(owner.Log);
		Assert.False(Menu_packageSelect.IsAnimating);
	}
}
