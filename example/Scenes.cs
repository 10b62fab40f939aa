// The four scenes, built in code from the game's own components with the inspector values they
// read: the job that Unity's scene files do. Textures and game modes are blank named placeholders.
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load after the old objects are dropped; every GameObject it
/// creates joins Engine.scene, and those not taken out by Engine.Prefab are Awaked when it returns.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Engine.Load finds builders by these exact names, and Program starts with "Loading".
		Engine.Scene("Loading", LoadingScene);
		Engine.Scene("Menu", MenuScene);
		Engine.Scene("Conquistas", ConquistasScene);
		Engine.Scene("Campo", CampoScene);
	}

	/// <summary>
	/// The parent is set before localPosition because the parent setter keeps the world position;
	/// set in this order, x, y and z are offsets from the parent.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	// A GUI texture at a pixel rectangle, moved by its parent's position in fractions of the screen.
	static GUITexture Button(string name, float x, float y, float width, float height, GameObject parent = null)
	{
		// The texture sits at its parent's position, so its screen rectangle is that position
		// times the screen size plus the inset: PlayButton under buttons at x 1 starts at
		// Screen.width + 560 pixels, off the right edge, until buttons moves to 0.
		var texture = Obj(name, 0, 0, 0, parent).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(x, y, width, height);
		return texture;
	}

	static GUIText Text(string name, float x, float y, GameObject parent = null)
	{
		var text = Obj(name, x, y, 0, parent).AddComponent<GUIText>();
		// Starts as empty rather than null, so Look lists it with text "" from the start.
		text.text = "";
		return text;
	}

	/// <summary>
	/// Names count from 1, so Textures("Kit", 5) gives Kit1 to Kit5 at indexes 0 to 4.
	/// </summary>
	static Texture[] Textures(string name, int count)
	{
		var textures = new Texture[count];
		for (int i = 0; i < count; i++)
			textures[i] = new Texture { name = name + (i + 1) };
		return textures;
	}

	/// <summary>
	/// Length is how long isPlaying stays true after Play, counted in real frame time, so it still
	/// runs out while timeScale is 0.
	/// </summary>
	static AudioSource Sound(GameObject g, string clip, float length)
	{
		var sound = g.AddComponent<AudioSource>();
		sound.clip = clip;
		sound.length = length;
		return sound;
	}

	static void LoadingScene()
	{
		Obj("Loading", 0, 0).AddComponent<Loading>();
		Obj("Persistent", 0, 0).AddComponent<aadontdestroy>();
	}

	// Buttons slide in from the right, the social bar from below; the stars wait off screen.
	static void MenuScene()
	{
		var buttons = Obj("buttons", 1, 0);
		var social = Obj("Social", 0, -1);
		var stars = Obj("SelectDificult", -1, 0);
		Button("PlayButton", 560, 300, 200, 60, buttons);
		Button("ConquistasButton", 560, 220, 200, 60, buttons);
		Button("Close", 740, 420, 50, 50, buttons);
		Button("SocialY", 20, 20, 50, 50, social);
		Button("SocialF", 80, 20, 50, 50, social);
		Button("SocialT", 140, 20, 50, 50, social);
		// Names run 1Star to 5Star, and insets x 240 to 560: 60 pixels wide every 80, leaving
		// 20-pixel gaps.
		for (int i = 1; i <= 5; i++)
			Button(i + "Star", 160 + i * 80, 120, 60, 60, stars);
		// With no parent its position alone places it: left edge at 0.36 × Screen.width − 150,
		// bottom at 1.5 × Screen.height, above the top.
		var logo = Button("Logo", -150, 0, 300, 150);
		logo.transform.position = new Vector3(0.36f, 1.5f, 0);
		// The record texts are children at local y 0.7, so they stand at world y 0.35 + 0.7 =
		// 1.05.
		var panel = Obj("Placares", 0, 0.35f);

		// All menu scripts share one object, and within a frame they get Start and Update in the
		// order they are added here.
		var root = Obj("Menu", 0, 0);
		var menu = root.AddComponent<Menu>();
		menu.Speed = 4;
		menu.SelectDificult = stars;
		var tween = root.AddComponent<MenuItween>();
		tween.Logo = logo.gameObject;
		tween.Social = social;
		tween.buttons = buttons;
		tween.Speed = 4;
		root.AddComponent<socialButoes>();
		var record = root.AddComponent<PlacaresMenu>();
		record.Placar = panel;
		// With no parent and position 0, its rectangle is the inset itself, x 20 to 80 and y 400
		// to 460, so "click 50 430" hits it.
		record.PlacarGUI = Button("PlacaresButton", 20, 400, 60, 60);
		record.v = Text("Vitorias", 0.3f, 0.7f, panel);
		record.d = Text("Derrotas", 0.45f, 0.7f, panel);
		record.e = Text("Empates", 0.6f, 0.7f, panel);
		record.Speed = 6;
	}

	static void ConquistasScene()
	{
		var text = Obj("ConquistasText", 0, 0).AddComponent<TextMesh>();
		text.text = " ";
		// Four rows of five: the column is i % 5 and the row i / 5, so Conquista7 (i = 6) has x 60
		// + 140 = 200 and y 330 − 90 = 240.
		for (int i = 0; i < 20; i++)
			Button("Conquista" + (i + 1), 60 + i % 5 * 140, 330 - i / 5 * 90, 100, 70);
		Obj("Conquistas", 0, 0).AddComponent<Conquistas>().ConquistasText = text;
	}

	// A player or the opponent at x, standing on the ground.
	static GameObject Body(string name, float x)
	{
		// Bodies and boxes are centred at y −4.37 and the ball at −4, so the y test in the overlap
		// check passes and only x and z decide contact.
		var body = Obj(name, x, -4.37f);
		body.AddComponent<Rigidbody>();
		body.AddComponent<Collider>().size = new Vector3(1, 2, 1);
		var animation = body.AddComponent<Animation>();
		// The animation only switches to a clip added here, so these names must be the ones the
		// scripts cross-fade to.
		animation.AddClip("Corrida");
		animation.AddClip("Chute");
		animation.AddClip("Parado");
		var kit = body.AddComponent<TrocarTexturaRoupa>();
		// One Material is shared by the renderer and the kit script, so a texture the script sets
		// there is the one Look prints.
		kit.material = body.AddComponent<Renderer>().material = new Material();
		kit.texturadaRoupa = Textures("Kit", 5);
		return body;
	}

	static GameObject Box(string name, float x, float z, float width, float depth, string tag = "Untagged", int layer = 0, bool trigger = false)
	{
		var box = Obj(name, x, -4.37f, z);
		box.tag = tag;
		box.layer = layer;
		var collider = box.AddComponent<Collider>();
		// Ten units tall, so in y the box reaches anything near the ground.
		collider.size = new Vector3(width, 10, depth);
		collider.isTrigger = trigger;
		return box;
	}

	static GameObject BallPrefab()
	{
		var ball = Obj("Ball", 0, -4);
		ball.tag = "Ball";
		ball.layer = 9;
		var sounds = ball.AddComponent<Ball>();
		// Two AudioSources on one object: GetComponent would return only the first, BallHit, so
		// each is handed over by field.
		sounds.Ballsound = Sound(ball, "BallHit", 0.3f);
		sounds.Travesound = Sound(ball, "Trave", 1);
		ball.AddComponent<Gol>();
		ball.AddComponent<Renderer>().material = new Material();
		ball.AddComponent<TexturaBola>().TexturasDaBola = Textures("Bola", 10);
		ball.AddComponent<matervelocidade>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		// The follower stays at local 0, so it follows the ball's position and, once copied, its
		// clone's.
		Obj("BallFollower", 0, 0, 0, ball).AddComponent<parentiador>();
		// Taken out of the scene, the ball neither updates nor collides, nor is it Awaked by Load;
		// Instantiate copies it with its follower and Awakes the copies.
		return Engine.Prefab(ball);
	}

	static GameObject EndMenuPrefab()
	{
		var end = Obj("MenuFinalDaPartida", 0, 0);
		end.AddComponent<MenuFinalDaPartida>();
		// The buttons are children, so instantiating the end menu copies them too.
		Button("Refresh", 300, 120, 80, 80, end);
		Button("Menu", 420, 120, 80, 80, end);
		return Engine.Prefab(end);
	}

	// The player defends the right goal (x > 0), the opponent the left; ApperBall comes first,
	// so that the ball is there when the others start.
	static void CampoScene()
	{
		var apper = Obj("ApperBall", 0, -4).AddComponent<ApperBall>();
		apper.Ball = BallPrefab();
		apper.OponenteBallAreaTarget = Obj("OponenteBallAreaTarget", -8, -4);
		// Targets at x −8 and +8, halfway from the centre to the goals.
		apper.PlayerBallAreaTarget = Obj("PlayerBallAreaTarget", 8, -4);

		var player = Body("Player", 10);
		player.tag = "Player";
		var control = player.AddComponent<MovimentacaoJogador>();
		control.player = player;
		control.myTransform = player.transform;
		control.moveSpeed = 8;
		control.limitdist = 0.5f;
		control.xlimit = 19;
		Obj("PlayerFollower", 10, -4.37f).AddComponent<parentiadorrotation>();

		var rival = Body("Oponente", -10);
		var opponent = rival.AddComponent<Oponente>();
		opponent.origen = new Vector3(-15, -4.37f, 0);
		opponent.moveSpeed = 4;
		opponent.limit = 0.5f;
		opponent.xlimit = -19;
		opponent.voltz = 1;
		var kick = rival.AddComponent<Bouceobj>();
		kick.esp = 300;
		kick.esppower1 = 200;
		kick.esppower2 = 300;
		kick.esppower3 = 400;
		kick.esppower4 = 500;
		kick.esppower5 = 600;

		// Wall faces at z = ±13.5 and x = ±20, goals in front of the x walls; all are thick
		// enough that a kicked ball cannot cross one within a frame.
		Box("WallUp", 0, 17.5f, 60, 8, "ZCorner", 10).AddComponent<bouceZ>();
		Box("WallDown", 0, -17.5f, 60, 8, "ZCorner", 10).AddComponent<bouceZ>();
		// Centre 24 minus half the width 8 puts the inner face at x 20; the z walls give 17.5 − 4
		// = 13.5 the same way.
		Box("WallLeft", -24, 0, 8, 60, "XCorner", 10).AddComponent<boucelateral>();
		Box("WallRight", 24, 0, 8, 60, "XCorner", 10).AddComponent<boucelateral>();
		// Goal triggers span x 18 to 24 and z −3.5 to 3.5, so the posts at z ±4 stand just outside
		// them.
		Box("LeftGol", -21, 0, 6, 7, trigger: true);
		Box("RightGol", 21, 0, 6, 7, trigger: true);
		foreach (float x in new[] { -19.5f, 19.5f })
			foreach (float z in new[] { -4f, 4f })
				Box("Trave", x, z, 1, 1, "Trave", 0, true);

		var timer = Obj("Timer", 0, 0);
		var clock = timer.AddComponent<TempoDePartida>();
		clock.TempodePartidaLimit = 90;
		clock.Timer = Text("Clock", 0.5f, 0.95f, timer);
		clock.MenuFinalDaPartida = EndMenuPrefab();

		var whistles = Obj("ApitoComeco&Final", 0, 0);
		var apito = whistles.AddComponent<Apito>();
		apito.timer = timer;
		apito.apitogol = Sound(whistles, "ApitoGol", 1);
		apito.apitofinal = Sound(whistles, "ApitoFinal", 3);

		var board = Obj("Placar", 0, 0);
		var score = board.AddComponent<Placar>();
		score.PlayerGols = Text("PlayerGols", 0.6f, 0.95f);
		score.OponenteGols = Text("OponenteGols", 0.4f, 0.95f);
		// Win, Loose and Draw share one rectangle; HitTest needs the object active, so a click
		// reaches only those that are active.
		score.Win = Button("Win", 300, 300, 200, 80);
		score.Loose = Button("Loose", 300, 300, 200, 80);
		score.Draw = Button("Draw", 300, 300, 200, 80);
		var banners = board.AddComponent<GoalEffect>();
		// Banners wait at z ±30, beyond the −13.5 to 13.5 that the camera maps onto the screen.
		banners.OponenteGoal = Obj("OponenteGoal", 0, 0, 30);
		banners.PlayerGoal = Obj("PlayerGoal", 0, 0, -30);
		banners.Speed = 5;
		banners.timeG = 2;

		Button("Pause", 740, 420, 50, 50).gameObject.AddComponent<Pause>();
		// Another object is also named Menu, the one inside the end-menu prefab; GameObject.Find
		// returns whichever active one comes first in the scene.
		Button("Menu", 300, 240, 80, 80);
		Button("Back", 420, 240, 80, 80);

		// The pitch has no collider, so it takes no part in contacts.
		var pitch = Obj("Campo", 0, -5);
		pitch.AddComponent<Renderer>().material = new Material();
		pitch.AddComponent<TecxturaCampo>().TexturasDaCampo = Textures("Campo", 10);
		var day = Obj("RandomDiaDeJogo", 0, 0).AddComponent<RandomDiaDeJogo>();
		// The array must already have at least five slots, or this throws
		// IndexOutOfRangeException.
		for (int i = 0; i < 5; i++)
			day.ModosDeJogo[i] = Engine.Prefab(new GameObject("ModoDeJogo" + (i + 1)));
		Obj("AdStarter", 0, 0).AddComponent<AdStarter>().timerA = 10;
		var popup = Obj("ConquistaComplata", 0, 0).AddComponent<ConquistaComplata>();
		// Position (0.1, 2) keeps the popup above the top of the screen.
		popup.conq = Button("ConquistaPopup", 0, 0, 200, 60);
		popup.conq.transform.position = new Vector3(0.1f, 2, 0);
		popup.Speed = 4;
	}
}
