using Xunit;
using static Play;

/// <summary>One test a job of the game, each played from the player's commands.</summary>
public class JobTests
{
	[Fact]
	public void Scene1DiggingRevealsTheHoleThenBothMudsAsTheToolMoves()
	{
		// "any" names no object, so GameObject.Find makes a blank one and GetComponent adds an
		// enabled Button to it. The tap therefore always reaches the scene script's Play_Start.
		string output = Commands("""
			click any Play_Start
			wait 38
			show diging-tooll
			wait 4
			show diging-tooll
			""");
		Assert.InRange(At(output, "hole1 SpriteRenderer.enabled = True"), 1f, 1.1f);
		// show prints each Vector3 as (x, y, z) with two decimals, so positions must match exactly
		// to 0.01.
		Assert.Contains("diging-tooll: active True, position (1.10, -187.00, 0.00)", output);
		Assert.InRange(At(output, "mud (1) SpriteRenderer.enabled = True"), 37f, 37.4f);
		Assert.InRange(At(output, "mud (2) SpriteRenderer.enabled = True"), 40.2f, 40.6f);
		Assert.Contains("diging-tooll: active True, position (-4.66, -187.00, 0.00)", output);
	}

	[Fact]
	public void Scene2TruckScrollsTheBackgroundAndSlidesInTheNextScene()
	{
		// In "click NAME METHOD" only the last word is the method, so "click Next_Button (1)
		// Truck_Move_Button" taps the object named "Next_Button (1)".
		string output = Commands("""
			load Scene_2
			wait 3.5
			show Next_Button (1)
			click Next_Button (1) Truck_Move_Button
			click Next_Button (1) Truck_Move_Button
			wait 8.5
			show bg
			show next scene
			click next scene Next_Button_Scene3
			wait 0.1
			""");
		Assert.Contains("ad: a banner ad would show at BottomCenter", output);
		Assert.Contains("Next_Button (1): active True, position (-356.00, -239.00, 0.00)", output);
		Assert.Contains("Next_Button (1) SetActive(False)", output);
		// When objects of that name exist but none is active, Find returns null and Click prints
		// this line. The second tap lands after the button's SetActive(False).
		Assert.Contains("Next_Button (1) is not active: the tap is ignored", output);
		Assert.Equal(1, Count(output, "tyre (1) Animator.enabled = True"));
		Assert.InRange(At(output, "tyre (1) Animator.enabled = False") - At(output, "tyre (1) Animator.enabled = True"), 4.9f, 5.1f);
		Assert.Contains("bg: active True, position (-7.00, 0.93, 0.00)", output);
		// Position is the parent's position plus local, so equal values here mean the object is
		// either unparented or under a parent at the origin.
		Assert.Contains("next scene: active True, position (311.00, -259.00, 0.00), local (311.00, -259.00, 0.00)", output);
		// The Next button loads LoadingScene, whose Start loads SceneNumber one frame later. The
		// two build lines therefore appear one right after the other.
		Assert.Contains("== LoadingScene\n== Scene_3", output);
	}

	[Fact]
	public void Scene3WashesThreeTomatoesInTurnThenOpensScene4()
	{
		string output = Commands("""
			load Scene_3
			click tamatoo_Button Tomatoo_Move
			click Shower_Button Shower_Button
			wait 3
			click Shower_Button Shower_Button
			click tamatoo_Button Tomatoo_Move
			click Shower_Button Shower_Button
			wait 3
			click Shower_Button Shower_Button
			click tamatoo_Button Tomatoo_Move
			click Shower_Button Shower_Button
			wait 3
			click Shower_Button Shower_Button
			wait 3.5
			show tomato
			show tomato (1)
			show tomato (2)
			show Next_Button
			click Next_Button Next_Button
			wait 0.1
			""");
		// Each of the three washes has to stop the shower's particles once, so exactly three Stop
		// lines are expected.
		Assert.Equal(3, Count(output, "shower_particl1 ParticleSystem Stop"));
		Assert.Contains("tomato: active True, position (8.56, -0.08, 0.00)", output);
		Assert.Contains("tomato (1): active True, position (7.56, -0.08, 0.00)", output);
		Assert.Contains("tomato (2): active True, position (6.89, -0.08, 0.00)", output);
		Assert.Contains("Next_Button: active True, position (2.34, 0.15, 0.00)", output);
		Assert.Contains("== Scene_4", output);
	}

	[Fact]
	public void Scene4CutsOnSixTapsThenSlidesInNext()
	{
		string output = Commands("""
			load Scene_4
			click Button_On Tamatoo_On_Button
			click Button_On Tamatoo_On_Button
			wait 3
			click Button_On Tamatoo_On_Button
			wait 4.2
			click Button_On Tamatoo_On_Button
			wait 3.2
			click Button_On Tamatoo_On_Button
			wait 4.2
			click Button_On Tamatoo_On_Button
			wait 3.2
			click Button_On Tamatoo_On_Button
			wait 5.5
			click Button_On Tamatoo_On_Button
			show left-cut-piece
			show tmato-1
			show Next_Button
			click Next_Button Next_Button
			wait 0.1
			""");
		// Click prints this line when the object's Button is disabled, so two of the eight taps
		// fall in a window where the cutter button is switched off.
		Assert.Equal(2, Count(output, "Button_On is disabled: the tap is ignored"));
		Assert.Equal(6, Count(output, "paper-cutter_GkoOUGEu (1) AudioSource Play"));
		Assert.Contains("left-cut-piece: active True, position (4.08, -0.13, 0.00)", output);
		Assert.Contains("tmato-1: active True, position (-0.13, -0.21, 0.00)", output);
		Assert.Contains("Next_Button: active True, position (3.50, -1.54, 0.00)", output);
		Assert.Contains("== Scene_5", output);
	}

	[Fact]
	public void Scene5RunsTheSixLeversInOrderThenShowsNext()
	{
		string output = Commands("""
			load Scene_5
			click handle2_Button (4) Button_Handle_Mode_2
			click handle2_Button (5) Button_Handle_Mode
			click handle2_Button (5) Button_Handle_Mode
			wait 3.1
			click handle2_Button (5) Button_Handle_Mode
			wait 2.1
			click handle2_Button (4) Button_Handle_Mode_2
			click handle2_Button (4) Button_Handle_Mode_2
			wait 3.1
			click handle2_Button (4) Button_Handle_Mode_2
			wait 3.6
			click handle2_Button (3) Button_Handle_Mode_3
			wait 3.1
			click handle2_Button (3) Button_Handle_Mode_3
			wait 2.6
			click handle2_Button (2) Button_Handle_Mode_4
			wait 3.1
			click handle2_Button (2) Button_Handle_Mode_4
			wait 0.6
			click handle2_Button (1) Button_Handle_Mode_5
			wait 3.1
			click handle2_Button (1) Button_Handle_Mode_5
			wait 0.6
			click handle2_Button Button_Handle_Mode_6
			wait 1
			show center
			wait 2.1
			click handle2_Button Button_Handle_Mode_6
			wait 0.7
			show center
			click Next_button Next_Button
			wait 0.1
			""");
		// Calling the fourth lever twice before its wait ends gives two disabled taps, and calling
		// the fifth lever twice gives one more.
		Assert.Equal(2, Count(output, "handle2_Button (4) is disabled: the tap is ignored"));
		Assert.Contains("handle2_Button (5) is disabled: the tap is ignored", output);
		Assert.Equal(6, Count(output, "juicer-juicing-vegetables (1) AudioSource Play"));
		Assert.Equal(6, Count(output, "juicer-juicing-vegetables (1) AudioSource Stop"));
		// Splitting on "center: " puts the first show's text in shows[1] and the second's in
		// shows[2]. The middle of the turn can then be checked apart from its end.
		string[] shows = output.Split("center: ");
		Assert.DoesNotContain("rotation z 0.00,", shows[1]);
		Assert.Contains("rotation z 0.00,", shows[2]);
		Assert.Contains("Next_button SetActive(True)", output);
		Assert.Contains("== Scene_6", output);
	}

	[Fact]
	public void Scene6PoursFourTimesAndSendsTheBoxOff()
	{
		string output = Commands("""
			load Scene_6
			click On_Button Button_On_1
			wait 2.1
			click On_Button Button_On_1
			wait 1.6
			click On_Button (1) Button_On_2
			wait 2.1
			click On_Button (1) Button_On_2
			wait 1.6
			click On_Button (2) Button_On_3
			wait 2.1
			click On_Button (2) Button_On_3
			wait 1.6
			click On_Button (3) Button_On_4
			wait 2.1
			click On_Button (3) Button_On_4
			wait 7.6
			show backbox
			click mybutton Next_Button
			wait 0.1
			""");
		// No object name is given, so a Stop from any particle system counts, one per pour.
		Assert.Equal(4, Count(output, "ParticleSystem Stop"));
		Assert.Contains("backbox: active True, position (9.55, -0.97, 0.00)", output);
		Assert.Contains("mybutton SetActive(True)", output);
		Assert.Contains("== Scene_7", output);
	}

	[Fact]
	public void Scene7ShakesTheMixerUntilTheSecondButtonThenOpensScene8Later()
	{
		string output = Commands("""
			load Scene_7
			click shake_counter Button_On
			wait 0.5
			click shake_counter1 Button_On1
			show mixer
			wait 0.5
			show mixer
			click Next_Button Next_button_click
			wait 1.4
			show Next_button
			wait 0.2
			""");
		Assert.Contains("shake_counter SetActive(False)", output);
		Assert.Contains("shake_counter1 SetActive(True)", output);
		string[] shows = output.Split("mixer: ");
		Assert.DoesNotContain("rotation z 0.00", shows[1]);
		Assert.Equal(shows[1].Split(',')[3], shows[2].Split(',')[3]);
		Assert.Contains("Next_button SetActive(True)", output);
		// The show at 1.4 s must print before Scene_8 is built, so the scene load has to come
		// later than that frame.
		Assert.True(output.IndexOf("Next_button: active") < output.IndexOf("== Scene_8"));
	}

	[Fact]
	public void Scene8FillsThreeBottlesInOrderThenShowsNext()
	{
		string output = Commands("""
			load Scene_8
			click Button (3) Button_1
			wait 3
			show Image
			click Button (4) Button_2
			wait 4
			click Button (5) Button_3_
			wait 11
			show Image (2)
			show bottel-empty (2)
			click Next_button Next_button_click
			wait 0.1
			""");
		// Show indents each component line by two spaces and gives Image its fill with two
		// decimals. The bar is checked as full and enabled here, and as full but disabled at 1055.
		Assert.Contains("  Image enabled True fill 1.00", output);
		Assert.Contains("Button (4) Button.enabled = True", output);
		Assert.Contains("Button (5) Button.enabled = True", output);
		Assert.Contains("b1 SpriteRenderer.enabled = True", output);
		Assert.Contains("b3 SpriteRenderer.enabled = True", output);
		Assert.Contains("  Image enabled False fill 1.00", output);
		Assert.Contains("bottel-empty (2): active True, position (12.92, -0.79, 0.00)", output);
		Assert.Contains("Next_button SetActive(True)", output);
		Assert.Contains("== Scene_9", output);
	}

	[Fact]
	public void Scene9CapsThreeBottlesAndBoxesThem()
	{
		// "drag NAME X Y" takes the last two words as world coordinates. "drag bottle (2) 2.5
		// -0.6" grabs "bottle (2)", moves it to (2.5, -0.6), and releases it on the next frame.
		string output = Commands("""
			load Scene_9
			click on_Button On_Button1
			wait 10.4
			click on_Button On_Button1
			wait 10.4
			click on_Button On_Button1
			wait 5.4
			item bottle t2
			item bottle (1) t2
			item bottle (2) t2
			drag bottle 2 -0.5
			drag bottle (1) 2 -0.5
			drag bottle (2) 2.5 -0.6
			wait 3
			show Next_
			click Next_ Next_Button
			wait 0.1
			""");
		Assert.Contains("cap2 SpriteRenderer.enabled = True", output);
		Assert.Contains("box BoxCollider.enabled = False", output);
		Assert.Contains("Vector-Smart-Object-3 SpriteRenderer.enabled = False", output);
		Assert.Contains("Next_: active True, position (1.42, -0.95, 0.00)", output);
		Assert.Contains("== Scene_10", output);
	}

	[Fact]
	public void Scene10SqueezesTheKetchupThenAsksForTheAdAndScene11()
	{
		string output = Commands("""
			load Scene_10
			click Button Ketchup_Button
			wait 12.6
			show next_Button
			click next_Button Next_Button
			wait 0.1
			""");
		Assert.Contains("layer-2 SpriteRenderer.enabled = True", output);
		Assert.InRange(At(output, "button_on SetActive(False)"), 10.5f, 10.7f);
		Assert.Contains("next_Button: active True, position (2.55, 0.00, 0.00)", output);
		Assert.Contains("ad: a video ad would show", output);
		// The build holds indices 0 to 10, LoadingScene plus Scene_1 to Scene_10. Asking for index
		// 11 only prints this line, and no scene is built.
		Assert.Contains("Scene 11 is not in the build", output);
	}

	[Fact]
	public void BasketTakesTenItemsThenIsDroppedInTheThirdZone()
	{
		// Each of the ten tomatoes gets the t1 tag through Drag first, then is dropped at (5,
		// -1.5). For i = 3 that gives "item tomato 3 t1" followed by "drag tomato 3 5 -1.5".
		string tomatoes = "";
		for (int i = 1; i <= 10; i++)
			tomatoes += $"item tomato {i} t1\ndrag tomato {i} 5 -1.5\n";
		string output = Commands(tomatoes + """
			wait 3
			show truck1
			item Bascket basket
			drag Bascket -1 1
			wait 3
			show Next_Button
			show tomato 10
			""");
		// DragItem grabs only an object that has an enabled BoxCollider. The basket's collider has
		// to be switched on before "drag Bascket" can move it.
		Assert.Contains("Bascket BoxCollider.enabled = True", output);
		Assert.Contains("truck1: active True, position (0.97, 0.44, 0.00)", output);
		Assert.Contains("Next_Button: active True, position (52.00, -231.00, 0.00), local (52.00, -231.00, 0.00)", output);
		// Show prints the parent's name, so this line shows that a dropped tomato ended up under
		// the basket.
		Assert.Contains("parent Bascket", output);
	}

	[Fact]
	public void EscapeGoesBackToScene1WhereTheSceneChecksIt()
	{
		// "key Escape" sets the key for a single frame, and it is cleared when that frame ends.
		// Each scene therefore sees GetKeyDown true exactly once.
		string output = Commands("""
			load Scene_6
			key Escape
			wait 0.1
			load Scene_7
			key Escape
			wait 0.1
			""");
		Assert.Equal(2, Count(output, "== Scene_1"));
		// The second Escape's reload has to be the last thing built, so the output ends with
		// Scene_1's build line.
		Assert.EndsWith("== Scene_1", output.TrimEnd());
	}

	[Fact]
	public void MusicKeepsPlayingThroughSceneLoads()
	{
		// Each load is its own frame, so Scene_2 and then Scene_3 are built at the ends of two
		// consecutive frames.
		string output = Commands("""
			load Scene_2
			load Scene_3
			wait 0.1
			show BgSound
			""");
		// Show prints one line per object with that name. A single match means the loads neither
		// removed the music object nor made a second one.
		Assert.Equal(1, Count(output, "BgSound: active True"));
		// Show lists components in the order they were added, and Main adds BgSoundScript before
		// the AudioSource it plays.
		Assert.Contains("BgSoundScript enabled True\n  AudioSource enabled True playing True", output);
	}
}
