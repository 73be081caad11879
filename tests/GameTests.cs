/*
 * Drives the game through Program.Begin and Program.Run as typed lines would, then reads objects
 * straight from the scene list to check rolling, the camera, period switching, the trigger puzzles
 * and the menu buttons. Each test begins with Begin, which empties the scene, so objects from
 * earlier tests are not left behind.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the scene, input and scene list are static, so the tests run one at a time.
public class GameTests {
	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects, and it returns null when the name
	/// is absent, which the Title and Music checks rely on.
	/// </summary>
	static GameObject Get(string name){
		return GameObject.scene.Find(g => g.name == name);
	}
	static string Text(string name){
		return Get(name).GetComponent<Text>().text;
	}
	// Typed lines, comma separated, a frame each.
	static void Play(string lines){
		// Empty pieces are kept, so "," gives two idle frames.
		foreach(string line in lines.Split(',')){
			Program.Run(line);
		}
	}

	[Fact]
	public void MovingPushesThePlayerAndItKeepsRolling(){
		Program.Begin(1);
		Program.Run("move 1 0");
		float pushed = Get("Player").transform.position.x;
		// An idle frame has no axes, so any further gain in x comes from the velocity left over
		// from the push.
		Program.Run("");
		Assert.True(pushed > 0f);
		Assert.True(Get("Player").transform.position.x > pushed);
	}

	[Fact]
	public void CameraKeepsItsOffsetToThePlayer(){
		Program.Begin(1);
		Play("move 1 0,move 1 0");
		Assert.Equal(new Vector3(0f, 5f, -10f), Get("Camera").transform.position - Get("Player").transform.position);
	}

	[Fact]
	public void KeysSwitchThePeriod(){
		string[] periods = { "Past", "Present", "Future" };
		string[] words = { "Yesterday", "Today", "Tomorrow" };
		Program.Begin(1);
		foreach(string key in new[]{ "", "1", "3", "2" }){
			Program.Run(key);
			// The first, keyless frame expects index 1 (Present); then "1" expects 0 (Past), "3"
			// expects 2 (Future) and "2" expects 1 again.
			int i = key == "" ? 1 : int.Parse(key) - 1;
			// Exactly one period object may be active at a time.
			Assert.Equal(new[]{ periods[i] }, periods.Where(p => Get(p).activeSelf));
			Assert.Equal(words[i], Text("Period"));
		}
	}

	[Theory]
	[InlineData("1,enter Computer,2,enter Computer,3,enter Computer", "Downloaded! Proceed to the exit.", true)]
	[InlineData("1,enter Computer,3,enter Computer", "You waited too long", false)]
	[InlineData("enter Computer", "Computer's bricked", false)]
	public void EmailPuzzle(string lines, string said, bool exit){
		Program.Begin(1);
		Play(lines);
		Assert.StartsWith(said, Text("Text"));
		Assert.Equal(exit, Get("Exit").activeSelf);
	}

	[Theory]
	[InlineData("2", false)]
	[InlineData("1", true)]
	[InlineData("3", true)]
	public void PeachTreeKeepsTheGateOpen(string key, bool peach){
		Program.Begin(1);
		Play(key + ",enter Tree");
		// The gate is closed by hand and one idle frame runs; the gate must reopen only when key 1
		// or 3 was pressed before entering the tree.
		Get("Gate").SetActive(false);
		Program.Run("");
		Assert.Equal(peach, Get("Gate").activeSelf);
	}

	[Fact]
	public void SignShowsItsMessageWhileInside(){
		Program.Begin(1);
		Program.Run("enter Sign");
		Assert.Equal(Get("Sign").GetComponent<tutorial>().message, Text("Text"));
		Assert.True(Get("Box").activeSelf);
		Program.Run("exit Sign");
		Assert.False(Get("Box").activeSelf);
		Assert.Equal("", Text("Text"));
	}

	[Fact]
	public void FinishShowsWinToThePlayerOnly(){
		Program.Begin(1);
		// A collider on the camera must not trigger Win; "enter Finish" then sends the Player's
		// collider.
		Get("Finish").SendMessage("OnTriggerEnter", Get("Camera").AddComponent<Collider>());
		Assert.False(Get("Win").activeSelf);
		Program.Run("enter Finish");
		Assert.True(Get("Win").activeSelf);
	}

	[Fact]
	public void PlayLoadsTheLevelAndKeepsAudioSettings(){
		Program.Begin(0);
		Program.Run("click Play Load 1");
		// LoadScene removed every unkept object, so Title is gone while AudioSettings survives.
		Assert.Null(Get("Title"));
		Assert.NotNull(Get("Player"));
		Assert.NotNull(Get("AudioSettings"));
	}

	[Fact]
	public void QuitEndsTheLoop(){
		Program.Begin(0);
		Program.Run("click Quit Quit");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void OptionsButtonTogglesThePanel(){
		Program.Begin(0);
		Program.Run("click OptionsButton Toggle");
		Assert.True(Get("Options").activeSelf);
		Program.Run("click OptionsButton Toggle");
		Assert.False(Get("Options").activeSelf);
	}

	[Fact]
	public void SliderSetsTheMusicVolumeInEveryScene(){
		Program.Begin(0);
		Program.Run("slide 0.3");
		Assert.Equal(0.3f, Get("Music").GetComponent<AudioSource>().volume);
		Program.Run("click Play Load 1");
		Assert.Equal(0.3f, Get("Music").GetComponent<AudioSource>().volume);
		// Begin clears AudioSettings too, and the level's Music object is expected to be gone
		// after one frame.
		Program.Begin(1);
		Program.Run("");
		Assert.Null(Get("Music"));
	}

	[Fact]
	public void TitleSpins(){
		Program.Begin(0);
		// Two idle frames run first, and a third must still change the angle.
		Play(",");
		Vector3 before = Get("Title").transform.eulerAngles;
		Program.Run("");
		Assert.NotEqual(before, Get("Title").transform.eulerAngles);
	}
}
