using System;
using UnityEngine;
using Xunit;

public class CookingTests
{
	/// <summary>Runs frames until the chain reaches the state, failing if it does not within the time.</summary>
	static void Until(Func<bool> done, float seconds = 20f)
	{
		for (int i = (int)(seconds / Engine.FrameTime); i > 0 && !done(); i--) Engine.Frame();
		Assert.True(done());
	}


	static bool Draggable(string name) => GameObject.Find(name).GetComponent<Drag>() != null;

	static float ScaleX(string name) => GameObject.Find(name).transform.localScale.x;

	static GameObject Item(string name)
	{
		GameObject go = new GameObject(name);
		go.tag = "items";
		return go;
	}

	/// <summary>Waits until the item is draggable, drags it over its target and lets the drop land there.</summary>
	static void Drop(string name, Action land)
	{
		Until(() => Draggable(name));
		Host.Drag(GameObject.Find(name), 0.5f, -3f);
		land();
	}

	[Fact]
	public void ShoppingThreeItemsScrollsOnAndEightFillTheTrolleyThenLevel9Loads()
	{
		Host.Start(2);
		// CollisionScript2 finds the market controller as "marketScene".
		Host.Script<MarketScene>("marketScene");
		GameObject trolley = Host.Script<CollisionScript2>("trolly").gameObject;
		string[] goods = { "packet2", "ketchup4", "oil1", "sause4", "bottle4", "cheese1", "cabage2", "meat3" };
		foreach (string name in goods) Item(name);
		Host.At("bg2", 12f, 0f);

		Engine.Run(1f);
		Assert.False(Draggable("packet2"));
		for (int i = 0; i < goods.Length; i++)
		{
			if (i == 3) Assert.False(Draggable("sause4"));
			Drop(goods[i], () => Host.Collide(trolley, GameObject.Find(goods[i])));
			// Something untagged touching the trolley is no item and is not counted.
			Host.Collide(trolley, new GameObject("floor"));
			Assert.Equal(i == 7, Host.Playing("goodjob"));
		}
		Assert.Equal(0f, GameObject.Find("bg2").transform.position.x);
		Assert.Same(trolley.transform, GameObject.Find("meat3").transform.parent);
		Until(() => Application.loadedLevel == 9);
	}

	[Theory]
	[InlineData("next", 4)]
	[InlineData("back", 2)]
	public void GratingFourPiecesShowsEachLayerThenNextAndBackLoadTheLevelsBeside(string button, int level)
	{
		Host.Start(3);
		CheeseCutting cheese = Host.Script<CheeseCutting>();
		GameObject fridge = Host.Script<CollisionScript2>("coldy").gameObject;
		Host.Button("next", cheese, "next");
		Host.Button("back", cheese, "back");
		GameManager.Instance.frigdecheck = 7; // left over from an earlier visit
		for (int i = 1; i <= 4; i++) Item("pcs" + i);

		for (int i = 1; i <= 4; i++)
		{
			Drop("pcs" + i, () => Host.Collide(fridge, GameObject.Find("pcs" + i)));
			Until(() => ScaleX("cheeselayer" + i) == 0.6f, 3f);
			Assert.Equal(i == 4, GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().isPlaying);
			if (i < 4) Assert.Equal(1f, ScaleX("cheeselayer" + (i + 1)));
		}
		Assert.True(Host.Playing("welldone"));
		Until(() => GameObject.Find("next").transform.localPosition.x == 2.68f, 1.1f);
		Host.Press(button);
		Engine.Frame();
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void MixingSixBowlsTwoSaucesAndStirringShowsEveryLayerThenNext()
	{
		Host.Start(4);
		CookingScene mix = Host.Script<CookingScene>();
		Host.Button("next", mix, "next");
		string[] layers = { "brownlayer", "cheeselayer", "meatlayer", "orangelayer", "greenlayer", "whitelayer", "ketchuplayer", "sauselayer" };
		foreach (string layer in layers) GameObject.Find(layer).transform.localScale = Vector3.zero;
		GameManager.Instance.frigdecheck = 3; // left over from an earlier scene

		for (int i = 1; i <= 8; i++)
		{
			string item = i <= 6 ? "bwl" + i : "bottle" + (i - 6);
			Assert.Equal(0f, ScaleX(layers[i - 1]));
			// The bowl or bottle is tipped when it is dropped over the mixing bowl (the drop's caller is not in src/).
			Drop(item, () => mix.gameObject.SendMessage(i <= 6 ? "bowleffect2" : "bottleeffect2"));
			Until(() => ScaleX(layers[i - 1]) == 1f, 6f);
		}
		// The stirrer is worked in the bowl (the stir's caller is not in src/).
		Drop("stirer", () => mix.gameObject.SendMessage("stirereffect2"));
		Until(() => Host.Playing("clap"), 2f);
		Assert.Equal(new Vector3(2.68f, -4.11f, 0f), GameObject.Find("next").transform.localPosition);
		Host.Press("next");
		Engine.Frame();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ShapingSixPortionsThreeTapsEachMakesTheBallsThenBack()
	{
		Host.Start(5);
		CookingScene2 shape = Host.Script<CookingScene2>();
		Host.Button("back", shape, "back");
		for (int i = 1; i <= 6; i++)
		{
			Host.Button("b" + i + i, shape, "ball" + i, enabled: false);
			GameObject.Find("ball" + i).transform.localScale = Vector3.zero;
		}

		for (int i = 1; i <= 6; i++)
			// The portion lands on the tray (the drop's caller, not in src/, sets the counter and calls keema).
			Drop("b" + i, () => { GameManager.Instance.frigdecheck = i; shape.gameObject.SendMessage("keema"); });
		Assert.True(Host.Playing("clap"));
		Until(() => Host.On("b66"), 1.3f);
		// The dragged portions stay hidden: their pulse no longer rewrites the scale.
		Engine.Run(0.5f);
		for (int i = 1; i <= 6; i++) Assert.Equal(0f, ScaleX("b" + i));
		for (int i = 1; i <= 6; i++)
			for (int tap = 1; tap <= 3; tap++)
			{
				Assert.Equal(0f, ScaleX("ball" + i));
				Host.Press("b" + i + i);
			}
		for (int i = 1; i <= 6; i++) Assert.Equal(1f, ScaleX("ball" + i));
		Until(() => GameObject.Find("back").transform.localPosition.x == -2.63f, 1.1f);
		Host.Press("back");
		Engine.Frame();
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void FryingSixBallsAndScoopingEachToTheTrayEndsTheSceneThenNext()
	{
		Host.Start(6);
		CookingScene3 fry = Host.Script<CookingScene3>();
		// The spoon scoops through "cold"; the tray's and the balls' colliders start off.
		GameObject spoon = GameObject.Find("spoon"), cold = Host.Script<CollisionScript2>("cold").gameObject;
		GameObject tray = Host.Script<collisionWood>("traycolder").gameObject;
		tray.GetComponent<BoxCollider2D>().enabled = false;
		for (int i = 1; i <= 6; i++) GameObject.Find("ball" + i).GetComponent<BoxCollider2D>().enabled = false;
		Host.Button("stovebtn", fry, "StoveBtn");
		for (int i = 1; i <= 6; i++) Host.Button("b" + i, fry, "ball" + i);
		Host.Button("next", fry, "next");
		GameObject.Find("ball1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

		Host.Press("stovebtn");
		// The pan lands on the stove and the oil bottle over the pan (the drops' caller is not in src/).
		Drop("frypan", () => fry.gameObject.SendMessage("frypaneffect"));
		Drop("oilbottle", () => fry.gameObject.SendMessage("oileffect2"));
		Until(() => GameObject.Find("b6").GetComponent<ScaleBtnEffect>() != null, 10f);
		for (int i = 1; i <= 6; i++)
		{
			if (i == 6) Engine.Run(1.6f);
			Assert.Equal(0f, Host.Alpha("ball1"));
			Host.Press("b" + i);
			Assert.False(Host.On("b" + i));
		}
		Until(() => Host.Alpha("ball1") == 1f, 1.6f);
		for (int i = 1; i <= 6; i++)
		{
			GameObject ball = GameObject.Find("ball" + i);
			Drop("spoon", () => Host.Collide(cold, ball));
			Assert.Same(spoon.transform, ball.transform.parent);
			Engine.Run(0.5f);
			Host.Collide(tray, ball);
			Assert.Same(GameObject.Find("tray").transform, ball.transform.parent);
			Assert.Equal(i < 6, Host.Playing("cooksound"));
			Engine.Run(0.5f);
		}
		Assert.False(Draggable("spoon"));
		Until(() => GameObject.Find("next").transform.localPosition.x == 2.68f, 3f);
		Host.Press("next");
		Engine.Frame();
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void ChoosingTheTwelveIngredientsInOrderBringsNextWhichLoadsLevel2()
	{
		Host.Start(1);
		ItemSelect select = Host.Script<ItemSelect>();
		for (int i = 1; i <= 12; i++) Host.Button("item" + i, select, "btnItem" + i, enabled: false);
		Host.Button("next", select, "nextbtn", enabled: false);
		GameObject.Find("spices").transform.localScale = Vector3.zero;

		Until(() => Host.On("item1"), 1.6f);
		Assert.True(Host.Playing("bellsound"));
		for (int i = 1; i <= 12; i++)
		{
			if (i < 12) Assert.False(Host.On("item" + (i + 1)));
			Host.Press("item" + i);
			Assert.False(Host.On("item" + i));
		}
		Assert.False(Host.On("next"));
		Until(() => Host.On("next"), 1.2f);
		Assert.Equal(1f, ScaleX("spices"));
		Host.Press("next");
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);
	}

	static void Tap(string button)
	{
		Until(() => Host.On(button), 30f);
		Host.Press(button);
	}

	[Fact]
	public void CookingTheCurryStepByStepGarnishesItAndNextLoadsLevel3()
	{
		Host.Start(9);
		KitchenScene kitchen = Host.Script<KitchenScene>();
		kitchen.fireparticals = new GameObject("fireparticals");
		kitchen.taskparticals = new GameObject("taskparticals");
		foreach (string name in new[] { "oilbtn", "onionbtn", "gingerbtn", "tomatobtn", "garlicbtn", "mixerbtn", "saltbtn",
			"chillipepparbtn", "waterbtn", "spicesbtn", "decoratebtn1", "decoratebtn2" })
			Host.Button(name, kitchen, name, enabled: false);
		Host.Button("stovebtn", kitchen, "stoveBtn", enabled: false);
		Host.Button("knife", kitchen, "knifebtn", enabled: false);
		Host.Button("mixer", kitchen, "mixerbtn2", enabled: false);
		Host.Button("next", kitchen, "nextbtn", enabled: false);
		foreach (string layer in new[] { "onionpiece", "gingerpiece", "tomatopiece", "garlicpiece", "finallayer", "spicelayer", "greenchillilayer", "dhaniyalayer" })
			GameObject.Find(layer).transform.localScale = Vector3.zero;
		// Each item is dropped on the pot or pan; the drops' caller is not in src/, so the drop effect is sent by name.
		Action<string, string> land = (item, effect) => Drop(item, () => kitchen.gameObject.SendMessage(effect));
		// The spoon is dropped on the pan once its shaker has poured and left.
		Action<string> spoon = shaker =>
		{
			Until(() => GameObject.Find(shaker).transform.localPosition.x < -12f, 30f);
			land("spoon", "spooneffect");
		};

		Tap("stovebtn");
		Tap("oilbtn");
		land("oil", "oileffect2");
		foreach (string veg in new[] { "onion", "ginger", "tomato", "garlic" })
		{
			Tap(veg + "btn");
			Tap("knife");
			Until(() => ScaleX(veg + "2") == 1f, 5f);
			land(veg + "2", veg + "2Effect");
			Assert.Equal(1f, ScaleX(veg + "piece"));
		}
		land("pot", "poteffect");
		Tap("mixerbtn");
		Assert.True(Host.Playing("mixersound"));
		Tap("mixerbtn");
		Assert.False(Host.Playing("mixersound"));
		Tap("mixer");
		Until(() => Draggable("chickenbtn"), 30f);
		land("chickenbtn", "chickeneffect");
		Tap("saltbtn");
		spoon("saltbtn");
		Tap("chillipepparbtn");
		spoon("chillipepparbtn");
		Until(() => Draggable("yogurtbtn"), 30f);
		// The stir's sound started once (after the mixer's) and stopped with the stir.
		Engine.Frame();
		Assert.False(Host.Playing("mixfoodsound"));
		Assert.Equal(2, Host.Output.Split("sound: mixfoodsound").Length - 1);
		land("yogurtbtn", "yogurteffect");
		Until(() => Draggable("currypowderbtn"), 30f);
		land("currypowderbtn", "currypowdereffect");
		Tap("waterbtn");
		land("water", "watereffect2");
		Tap("stovebtn");
		// The fire is put out: hidden, Find no longer gives it.
		Assert.NotSame(kitchen.fireparticals, GameObject.Find("fireparticals"));
		Tap("spicesbtn");
		spoon("spicesbtn");
		Tap("decoratebtn1");
		Tap("decoratebtn2");
		Tap("next");
		foreach (string layer in new[] { "finallayer", "spicelayer", "greenchillilayer", "dhaniyalayer" }) Assert.Equal(1f, ScaleX(layer));
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ShapingWaitsForAllSixPortionsAndTheNextButtonsForAllSixBalls()
	{
		Host.Start(5);
		CookingScene2 shape = Host.Script<CookingScene2>();
		for (int i = 1; i <= 6; i++) Host.Button("b" + i + i, shape, "ball" + i, enabled: false);
		GameObject.Find("ball1").transform.localScale = Vector3.zero;
		Engine.Frame();
		// A repeated portion and a drop that names none still leave one portion missing.
		foreach (int portion in new[] { 1, 2, 3, 4, 5, 1, 0 })
		{
			GameManager.Instance.frigdecheck = portion;
			shape.gameObject.SendMessage("keema");
		}
		Engine.Run(1.5f);
		Assert.False(Host.On("b11"));
		GameManager.Instance.frigdecheck = 6;
		shape.gameObject.SendMessage("keema");
		Until(() => Host.On("b11"), 1.3f);

		Host.Press("b11");
		Host.Press("b11");
		Assert.True(Host.On("b11"));
		Assert.Equal(0f, ScaleX("ball1"));
		Host.Press("b11");
		Assert.False(Host.On("b11"));
		for (int i = 2; i <= 5; i++)
			for (int tap = 1; tap <= 3; tap++) Host.Press("b" + i + i);
		Engine.Run(1.5f);
		Assert.Equal(Vector3.zero, GameObject.Find("next").transform.localPosition);
	}
}
