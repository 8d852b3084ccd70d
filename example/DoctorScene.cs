/*
 * Builds the doctor scene: twelve body places, a row of eight tools with one hint each, and the
 * animation objects that join them. Each tool's component gets its target places, its hint and the
 * shared "Fake" object. Every animation made by PetAnim records the current tool and the one after
 * it, so the tools form a chain from Clipper to ThermoMeter. Only the first tool starts clickable.
 */
using UnityEngine;

public static partial class Scenes
{
	static void Doctor()
	{
		Common();
		Sound("EatSound");
		Make("GameController").AddComponent<GameController>();
		var fake = Make("Fake");
		string[] names = { "Thorn", "Wound1", "Wound2", "Wound3", "Spot1", "Spot2", "Spot3", "Chest", "Arm", "Mouth", "EyeLeft", "EyeRight" };
		var places = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// The first ten places form two rows of five at x = 1.5 * (i % 5) - 3, which gives -3,
			// -1.5, 0, 1.5 and 3; indices 0-4 sit at y -1.5 and 5-9 at y 0.5. The two eyes (i =
			// 10, 11) get x = 2i - 21, which is -1 and 1, at y 2.5.
			places[i] = i < 10 ? Make(names[i], 1.5f * (i % 5) - 3, i < 5 ? -1.5f : 0.5f) : Make(names[i], 2 * i - 21, 2.5f);
			places[i].AddComponent<SpriteRenderer>().size = new Vector2(0.6f, 0.6f);
		}
		names = new[] { "Clipper", "Bandage", "Tube", "StethoScope", "Injection", "BloodPressure", "EyeDroper", "ThermoMeter" };
		GameObject[] tools = new GameObject[names.Length], hints = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			// x = 1.5i - 5.25 runs from -5.25 for Clipper to 5.25 for ThermoMeter, so the row is
			// centred on 0.
			tools[i] = Box(names[i], 1.5f * i - 5.25f, -3, 0.8f, 0.8f);
			// Only Clipper's collider starts enabled, so only the first tool in the chain can be
			// hit at first.
			tools[i].GetComponent<Collider2D>().enabled = i == 0;
			tools[i].AddComponent<SpriteRenderer>().size = new Vector2(0.8f, 0.8f);
			tools[i].AddComponent<Animator>();
			// Hints start inactive at the top of the screen and are named after their tool with
			// "Hint" added.
			hints[i] = Make(names[i] + "Hint", 0, 3.2f, null, false);
		}

		var clipper = tools[0].AddComponent<Clipper>();
		clipper.collid = places[0];
		clipper.Indication = hints[0];
		clipper.Fake = fake;
		// The clip length comes from the last event, so this clip runs 1 s, with "Throne" at 0.5
		// s.
		clipper.ThroneAnim = PetAnim("ThornAnim", tools[0], tools[1], places[0], (0.5f, "Throne"), (1f, "ThroneEnd"));
		var bandage = tools[1].AddComponent<Bandage>();
		bandage.collid = new[] { places[1], places[2], places[3] };
		bandage.bandag = new GameObject[3];
		for (int i = 0; i < 3; i++)
			bandage.bandag[i] = Make("Bandage" + (i + 1), places[i + 1].transform.position.x, -1.5f, null, false);
		bandage.NextObject = tools[2];
		bandage.Indication = hints[1];
		bandage.Fake = fake;
		var tube = tools[2].AddComponent<Tube>();
		tube.collid = new[] { places[4], places[5], places[6] };
		tube.TubeAnim = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// The three tube animations share the same tool and next tool and pass no third
			// object.
			tube.TubeAnim[i] = PetAnim("TubeAnim" + (i + 1), tools[2], tools[3], null, (1f, "TubeEnd"));
			tube.TubeAnim[i].AddComponent<StopAnim>();
			// PetAnim makes these inactive, so they are switched on here at once, unlike the other
			// animations.
			tube.TubeAnim[i].SetActive(true);
		}
		tube.Indication = hints[2];
		tube.Fake = fake;
		var stethoScope = tools[3].AddComponent<StethoScope>();
		stethoScope.collid = places[7];
		stethoScope.Steth = Make("Steth", 0, 0.5f, null, false);
		// StartSound fires at 0 s, and StopSound and HeartBeatEnd both fire at 2 s, the clip's
		// end; the stethoscope object is passed as the third object.
		stethoScope.HeartAnim = PetAnim("HeartBeat", tools[3], tools[4], stethoScope.Steth, (0f, "StartSound"), (2f, "StopSound"), (2f, "HeartBeatEnd"));
		stethoScope.HeartAnim.AddComponent<AudioSource>();
		stethoScope.Indication = hints[3];
		stethoScope.Fake = fake;
		var injection = tools[4].AddComponent<Injection>();
		injection.collid = places[8];
		injection.InjectionAnim = PetAnim("InjectionAnim", tools[4], tools[5], null, (1f, "InjectionEnd"));
		injection.Indication = hints[4];
		injection.Fake = fake;
		var bloodPressure = tools[5].AddComponent<BloodPressure>();
		// The blood-pressure tool aims at places[8], the Arm, the same place as the injection.
		bloodPressure.collid = places[8];
		bloodPressure.PressureAnim = PetAnim("PressureAnim", tools[5], tools[6], null, (1f, "InjectionEnd"));
		bloodPressure.Indication = hints[5];
		bloodPressure.Fake = fake;
		var eyeDroper = tools[6].AddComponent<EyeDroper>();
		// Indices 10 and 11 are EyeLeft and EyeRight; each eye gets its own dropper animation.
		eyeDroper.collid = new[] { places[10], places[11] };
		eyeDroper.DropperAnim = new[] { PetAnim("DropperLeft", tools[6], tools[7], null, (1f, "EyeDropperEnd")), PetAnim("DropperRight", tools[6], tools[7], null, (1f, "EyeDropperEnd")) };
		eyeDroper.Indication = hints[6];
		eyeDroper.Fake = fake;
		var thermoMeter = tools[7].AddComponent<ThermoMeter>();
		thermoMeter.collid = places[9];
		// The last tool has no tool after it, so its next object is a new inactive "Done" object.
		thermoMeter.ThermoMeterAnim = PetAnim("ThermoMeterAnim", tools[7], Make("Done", 0, 0, null, false), null, (1f, "ThermoMeterAnim"));
		thermoMeter.Indication = hints[7];
		thermoMeter.Fake = fake;
	}

	static GameObject PetAnim(string name, GameObject respectiveObj, GameObject nextObject, GameObject throne, params (float, string)[] events)
	{
		var anim = Make(name, 0, 0, null, false);
		// The clip length is the time of the last event, so callers must pass events in time order
		// with the ending one last; an empty events list throws IndexOutOfRangeException here.
		anim.AddComponent<Animator>().clip = new AnimationClip(events[events.Length - 1].Item1, false, events);
		var petAnims = anim.AddComponent<PetAnims>();
		petAnims.RespectiveObj = respectiveObj;
		petAnims.NextObject = nextObject;
		petAnims.throne = throne;
		return anim;
	}
}
