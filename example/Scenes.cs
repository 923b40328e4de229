using System;
using UnityEngine;

/// <summary>
/// Builds the game's scenes out of the project's own classes, as Unity's scene files would: every
/// field that a script reads is set, and the objects that a field names carry the field's name.
/// </summary>
public static class Scenes
{
	public const string First = "LoadingScene";

	public static void Register()
	{
		Engine.AddScene(First, BuildFirst);
		Engine.AddScene("LoadingSceneMiddle", () => new GameObject("ChangeNextScene").AddComponent<ChangeNextScene>());
		Engine.AddScene("BeginScene", BuildBegin);
		Engine.AddScene("OnePlay", () => BuildMatch(false));
		Engine.AddScene("TwoPlay", () => BuildMatch(true));
	}

	static GameObject Child(string name, Transform parent, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.SetActive(active);
		return go;
	}

	static GameObject Scripted(Type script, string name, Transform parent)
	{
		GameObject go = Child(name, parent);
		go.AddComponent(script);
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		return Child(name, parent).AddComponent<T>();
	}

	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field).SetValue(target, value);
	}

	static void MainCamera(Vector3 position)
	{
		var go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.transform.position = position;
		go.AddComponent<Camera>();
	}

	static void BuildFirst()
	{
		new GameObject("loading").AddComponent<loadingScript>();
		new GameObject("Advertisement").AddComponent<Advertisement_Script>();
		MainCamera(new Vector3(0, 7, -9));
	}

	static void BuildBegin()
	{
		Transform root = new GameObject("UI Root").transform;
		GameObject menu = Child("Menu", root);
		var ui = menu.AddComponent<UI_Playing>();
		var loading = menu.AddComponent<UI_Loading>();

		ui.begin_offset = Child("begin_offset", root);
		foreach (Type t in new[] { typeof(OnePlay), typeof(TwoPlay), typeof(Help), typeof(Setting), typeof(RateScript), typeof(MoreButton) })
			Scripted(t, t.Name, ui.begin_offset.transform);

		ui.help_offset = Child("help_offset", root, false);
		Scripted(typeof(BackSript), "BackSript", ui.help_offset.transform);

		ui.setting_offset = Child("setting_offset", root, false);
		Transform setting = ui.setting_offset.transform;
		ui.player1 = Add<UIInput>("player1", setting);
		ui.player2 = Add<UIInput>("player2", setting);
		ui.friction = Add<UIScrollBar>("friction", setting);
		ui.music_on = Scripted(typeof(MusicOn), "music_on", setting);
		ui.music_off = Scripted(typeof(MusicOff), "music_off", setting);
		ui.sound_on = Scripted(typeof(SoundOn), "sound_on", setting);
		ui.sound_off = Scripted(typeof(SoundOff), "sound_off", setting);
		foreach (GameObject toggle in new[] { ui.music_on, ui.music_off, ui.sound_on, ui.sound_off })
		{
			MonoBehaviour script = toggle.GetComponent<MonoBehaviour>();
			bool isMusic = toggle.name.StartsWith("music");
			Set(script, "on", isMusic ? ui.music_on : ui.sound_on);
			Set(script, "off", isMusic ? ui.music_off : ui.sound_off);
		}
		Scripted(typeof(Back), "Back", setting);

		ui.quit_offset = Child("quit_offset", root, false);
		Scripted(typeof(Cancel), "Cancel", ui.quit_offset.transform);
		Scripted(typeof(Confirm), "Confirm", ui.quit_offset.transform);

		ui.loading1 = loading.loading1 = Child("loading1", root, false);
		ui.loading2 = loading.loading2 = Child("loading2", root, false);

		var music = new GameObject("backmusic_Obj") { tag = "BackMusic" };
		var source = music.AddComponent<AudioSource>();
		source.loop = true;
		source.length = 120;
		music.AddComponent<BackMusicScript>();
		ui.backmusic_Obj = Engine.MakePrefab(music);
	}

	/// <summary>A puck prefab: tag Player, a constrained Rigidbody, a round collider, the side's
	/// scripts and a child trigger that frees it past the lane's edges.</summary>
	static GameObject Puck(string name, params Type[] scripts)
	{
		var go = new GameObject(name) { tag = "Player" };
		go.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
		var shape = go.AddComponent<CapsuleCollider>();
		shape.radius = 0.1f;
		shape.height = 0.1f;
		foreach (Type script in scripts)
			go.AddComponent(script);
		if (go.GetComponent<ComputerScript>() != null)
		{
			var move = go.AddComponent<Animation>();
			move.clip = "ComputerBallMove";
			move.length = 1;
		}
		GameObject sensor = Child("trigger", go.transform);
		var zone = sensor.AddComponent<CapsuleCollider>();
		zone.isTrigger = true;
		zone.radius = 0.1f;
		zone.height = 0.1f;
		sensor.AddComponent<ChildTrigger>();
		return Engine.MakePrefab(go);
	}

	static GameObject Box(string name, Vector3 centre, Vector3 size, float friction, bool trigger = false)
	{
		var go = new GameObject(name);
		go.transform.position = centre;
		var box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.friction = friction;
		box.isTrigger = trigger;
		return go;
	}

	/// <summary>OnePlay or TwoPlay: the lane (top 5.25, x -0.9 to 0.9, z -5 to 15.4) on the table
	/// frame, trigger boxes past its sides and end, the match's scripts, the HUD and the boards.</summary>
	static void BuildMatch(bool two)
	{
		var cameraStart = new Vector3(0, 7, -9);
		MainCamera(cameraStart);
		GameObject cameraFirst = new GameObject("Camera_first");
		cameraFirst.transform.position = cameraStart;
		GameObject respawn = new GameObject("RespawnPoint");
		respawn.transform.position = new Vector3(0, 5.3f, -3.5f);
		Box("lane", new Vector3(0, 5f, 5.2f), new Vector3(1.8f, 0.5f, 20.4f), 0.061f);
		Box("frame", new Vector3(0, 4.65f, 10), new Vector3(4, 0.5f, 30), 0.3f).tag = "zhuotai";
		Box("left_edge", new Vector3(-1.25f, 5.3f, 5.2f), new Vector3(0.7f, 0.6f, 20.4f), 0, true);
		Box("right_edge", new Vector3(1.25f, 5.3f, 5.2f), new Vector3(0.7f, 0.6f, 20.4f), 0, true);
		Box("far_end", new Vector3(0, 5.3f, 16.2f), new Vector3(3.2f, 0.6f, 1.6f), 0, true);

		var game = new GameObject(two ? "Two_GolbalScript" : "GolbalScript");
		MonoBehaviour global = two ? game.AddComponent<Two_GolbalScript>() : (MonoBehaviour)game.AddComponent<GolbalScript>();
		Set(global, "Respwn_Obj", respawn);
		Set(global, "Camera_first", cameraFirst);
		string[] ordinals = { "one", "two", "three", "four" };
		foreach (string n in ordinals)
			if (two)
			{
				Set(global, "player1_" + n, Puck("player1_" + n, typeof(Two_PlayerControllerScript), typeof(Two_Player_CollisionScript)));
				Set(global, "player2_" + n, Puck("player2_" + n, typeof(Two_PlayerControllerScript), typeof(Two_Player_CollisionScript)));
			}
			else
			{
				Set(global, "player_" + n, Puck("player_" + n, typeof(Player_ControllerScript), typeof(CollisionScript)));
				Set(global, "computer_" + n, Puck("computer_" + n, typeof(ComputerScript), typeof(Player_CollisionScript)));
			}
		if (two)
			new GameObject("Two_Score").AddComponent<Two_Score>();
		else
			new GameObject("Score").AddComponent<Score>();

		var audio = new GameObject("AudioController").AddComponent<AudioController>();
		foreach (var (field, seconds) in new[] { ("_audioCliphuadong", 2f), ("_audioClipdiaoluo", 0.5f), ("_audioClipwin", 1.5f), ("_audioCliplose", 1.5f) })
		{
			var source = Add<AudioSource>(field, audio.transform);
			source.length = seconds;
			Set(audio, field, source.gameObject);
		}

		Transform root = new GameObject("UI Root").transform;
		var hud = Add<UI_Showing>("UI_Showing", root);
		foreach (string p in new[] { "player1", "player2" })
		{
			string script = p == "player1" ? "Player1_" : "Player2_";
			foreach (string part in new[] { "name", "score", "count" })
			{
				var label = Add<UILabel>(p + "_" + part, root);
				label.gameObject.AddComponent(typeof(UI_Showing).Assembly.GetType(script + part));
				Set(hud, p + "_" + part, label);
			}
			Set(hud, p + "_turn", Child(p + "_turn", root, false));
			Set(hud, p + "_RotateObj", Child(p + "_RotateObj", root));
			Scripted(typeof(UI_Showing).Assembly.GetType(script + "tex"), p + "_tex", root);
		}
		Scripted(typeof(pauseBtnClick), "pauseBtnClick", root);

		var show = Child(two ? "Two_ButtonShow" : "ButtonShow", root).AddComponent(two ? typeof(Two_ButtonShow) : typeof(ButtonShow));
		foreach (string plain in new[] { "blackbg", "pause", "WinLabel" })
			Set(show, plain, Child(plain, root));
		Set(show, "mainmenu", Scripted(two ? typeof(Two_pause_MainMenue) : typeof(pause_MainMenue), "mainmenu", root));
		Set(show, "retry", Scripted(two ? typeof(Two_RetryButton) : typeof(RetryButton), "retry", root));
		Set(show, "pausebtn", Scripted(two ? typeof(Two_ResumeButton) : typeof(ResumeButton), "pausebtn", root));
		Set(show, "win_pause_less15", Scripted(two ? typeof(win_pauseButton) : typeof(OnePlay_win_pause_less15), "win_pause_less15", root));
		Set(show, "mainbtn", Scripted(two ? typeof(Two_MainMenueButton) : typeof(MainMenueButton), "mainbtn", root));
		Set(show, "retrybtn", Scripted(two ? typeof(Two_RetryButton) : typeof(RetryButton), "retrybtn", root));
		Transform round = Child("win_board_lessthan15", root).transform;
		Set(show, "win_board_lessthan15", round.gameObject);
		foreach (string plain in new[] { "get_point_label", "win_this_match", "draw_this_match" })
			Set(show, plain, Child(plain, round));
		Set(show, "winner_name_label", Add<UILabel>("winner_name_label", round));
		Set(show, "score_label", Add<UILabel>("score_label", round));
		Transform final = Child("win_board_morethan15", root).transform;
		Set(show, "win_board_morethan15", final.gameObject);
		Set(show, "winner_Namemorethan15", Add<UILabel>("winner_Namemorethan15", final));
	}
}
