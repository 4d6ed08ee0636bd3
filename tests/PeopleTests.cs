/*
 * Checks how the people scripts react to bullets and timers: citizens, hostages, the agent,
 * escaping enemies, knife attackers and the bomber. It also checks how each one feeds the shared
 * board counters. Helpers build each person with the components its script reads, such as a
 * CharacterController, a MeshCollider under an animated body, or a parent body for the madguy.
 * Bullets start at the origin and fly at 50 units a second, so a target 5 units away is reached
 * within about six 0.02-second frames.
 */
using UnityEngine;
using Xunit;

public class PeopleTests : SceneTest {
	/// <summary>
	/// Citizen already supplies Animation and Wander_Girl, and the CharacterController is what a
	/// hit is expected to disable.
	/// </summary>
	static GameObject Person (string tag, Vector3 position) {
		GameObject person = Citizen (position);
		person.tag = tag;
		person.AddComponent<CharacterController> ();
		return person;
	}

	/// <summary>A hit part with a MeshCollider under a body that plays the hostage's animations.</summary>
	static GameObject Held (Vector3 position) {
		// The animated body is the parent and the tagged part is its child, so a death shows on
		// the parent's Animation and a hit turns off the part's MeshCollider.
		GameObject body = Tagged ("hostage body", "Untagged", position);
		body.AddComponent<Animation> ();
		GameObject part = Tagged ("hostage", "hostage", position);
		part.transform.parent = body.transform;
		part.AddComponent<MeshCollider> ();
		return part;
	}

	/// <summary>A hostage, a terrorist's hostage and an agent, each playing death on its body.</summary>
	static GameObject[] Hostages (Vector3 hostageAt, Vector3 terroristAt, Vector3 agentAt) {
		// Each script's hostplayer is the part's parent body, the object expected to play death
		// and later be removed.
		GameObject[] parts = { Held (hostageAt), Held (terroristAt), Held (agentAt) };
		parts [0].AddComponent<hostage> ().hostplayer = parts [0].transform.parent.gameObject;
		parts [1].AddComponent<terroristhostage> ().hostplayer = parts [1].transform.parent.gameObject;
		parts [2].AddComponent<agent> ().hostplayer = parts [2].transform.parent.gameObject;
		return parts;
	}

	/// <summary>
	/// The madguy's parent body is what removal is checked on, by looking up "madguy body".
	/// </summary>
	static GameObject Madguy (Vector3 position) {
		GameObject madguy = Tagged ("madguy", "madguy", position);
		madguy.transform.parent = new GameObject ("madguy body").transform;
		return madguy;
	}

	[Fact]
	public void InnocentsHitStopDieAndCountAfterThreeSeconds () {
		GameObject citizen = Person ("citizen", new Vector3 (0, 0, 5));
		citizen.AddComponent<citzen> ();
		GameObject idle = Person ("citizen", new Vector3 (5, 0, 5));
		idle.AddComponent<idlecitizen> ();
		GameObject mrx = Person ("mrx", new Vector3 (-5, 0, 5));
		mrx.AddComponent<mrxdeath> ();
		GameObject enemy = Tagged ("enemy", "enemy", new Vector3 (0, 0, -20));
		// Citizens die from player bullets, and mrx dies from an enemy bullet.
		Bullet ("playerbullet", Vector3.zero, citizen.transform.position);
		Bullet ("playerbullet", Vector3.zero, idle.transform.position);
		Bullet ("enemybull", Vector3.zero, mrx.transform.position);
		Frames (10);
		foreach (GameObject person in new[] { citizen, idle, mrx }) {
			Assert.False (person.GetComponent<CharacterController> ().enabled);
			Assert.True (person.GetComponent<Animation> ().IsPlaying ("death"));
		}
		Assert.False (citizen.GetComponent<Wander_Girl> ().enabled || idle.GetComponent<Wander_Girl> ().enabled);
		// 150 more frames bring the total to 3.2 seconds. By then every hit person, and the
		// untouched enemy too, is expected to be destroyed, each innocent counted once.
		Frames (150);
		Assert.True (citizen == null && idle == null && mrx == null && enemy == null);
		Assert.Equal (3, board.innocent);
	}

	[Fact]
	public void HitHostagesDieAndTakeTheirCaptorsAlong () {
		GameObject madguy = Madguy (new Vector3 (0, 0, -20));
		GameObject[] parts = Hostages (new Vector3 (0, 0, 5), new Vector3 (5, 0, 5), new Vector3 (-5, 0, 5));
		GameObject held = parts [0], terrorist = parts [1], agentPart = parts [2];
		Bullet ("playerbullet", Vector3.zero, held.transform.position);
		Bullet ("enemybull", Vector3.zero, terrorist.transform.position);
		Bullet ("enemybull", Vector3.zero, agentPart.transform.position);
		Frames (10);
		foreach (GameObject part in new[] { held, terrorist, agentPart }) {
			Assert.False (part.GetComponent<MeshCollider> ().enabled);
			Assert.True (part.transform.parent.GetComponent<Animation> ().IsPlaying ("death"));
		}
		// The madguy survives the hits at first, and its body is gone only after the 3-second wait
		// with the hostage bodies.
		Assert.True (madguy != null);
		Frames (150);
		Assert.True (GameObject.Find ("hostage body") == null && GameObject.Find ("madguy body") == null);
		Assert.Equal (3, board.innocent);
	}

	[Fact]
	public void UnhitHostagesDieOnTheirOwnAndTheAgentStopsAtTheMadguy () {
		// Nothing is hit here. The hostage and the terrorist's hostage stand 20 units to each
		// side, while the agent starts at the origin walking at 1 unit a second.
		GameObject[] parts = Hostages (new Vector3 (20, 0, 0), new Vector3 (-20, 0, 0), Vector3.zero);
		GameObject held = parts [0], terrorist = parts [1], agentPart = parts [2];
		agentai walker = agentPart.transform.parent.gameObject.AddComponent<agentai> ();
		walker.childmesh = agentPart;
		walker.speed = 1;
		Frames (50);
		Assert.True (walker.enabled);
		// The madguy appears at z 6 after one second of walking. The agent is then expected to
		// stop and idle between z 2 and 2.1, about 4 units short of it.
		Madguy (new Vector3 (0, 0, 6));
		Frames (100);
		Assert.False (walker.enabled);
		Assert.True (walker.GetComponent<Animation> ().IsPlaying ("idle"));
		Assert.InRange (walker.transform.position.z, 2f, 2.1f);
		// 421 frames of 0.1 seconds bring play time to 45.1 seconds, by which the agent and the
		// madguy body are gone and one innocent is counted.
		Frames (421, 0.1f);
		Assert.True (walker == null && GameObject.Find ("madguy body") == null);
		Assert.Equal (1, board.innocent);
		// At 62.9 seconds the other two hostages still exist, and by 63.2 seconds both are
		// removed, bringing the count to 3.
		Frames (178, 0.1f);
		Assert.True (held != null && terrorist != null);
		Frames (3, 0.1f);
		Assert.True (held == null && terrorist == null);
		Assert.Equal (3, board.innocent);
	}

	[Fact]
	public void AnEscapingEnemyCountsOncePastItsLevelsDistance () {
		// At level 5 an enemy at speed 4 would cover 24 units in 6 seconds. It is instead expected
		// to stop near z 16 and count once in innocent2.
		PlayerPrefs.SetInt ("Level", 5);
		momentai runner = Tagged ("enemy", "enemy", Vector3.zero).AddComponent<momentai> ();
		runner.speed = 4;
		Frames (300);
		Assert.Equal (1, board.innocent2);
		Assert.False (runner.enabled);
		Assert.InRange (runner.transform.position.z, 16f, 16.2f);

		Engine.Clear ();
		board.innocent2 = 0;
		// At level 4 it covers the full 40 units in 10 seconds without being counted.
		PlayerPrefs.SetInt ("Level", 4);
		runner = Tagged ("enemy", "enemy", Vector3.zero).AddComponent<momentai> ();
		runner.speed = 4;
		Frames (500);
		Assert.Equal (0, board.innocent2);
		Assert.Equal (40, runner.transform.position.z, 2);
	}

	/// <summary>
	/// Adds Animation to the loaded prefab itself, so the instance placed at targetAt carries one.
	/// The attacker is tagged enemy, has its momentai disabled, and holds a "knife" child 1 unit
	/// above it, which blood placement is compared against.
	/// </summary>
	static T Attacker<T> (string target, Vector3 targetAt) where T : MonoBehaviour, new() {
		GameObject prefab = (GameObject)Resources.Load (target);
		prefab.AddComponent<Animation> ();
		Object.Instantiate (prefab, targetAt, Quaternion.identity);
		GameObject attacker = Tagged ("attacker", "enemy", Vector3.zero);
		attacker.AddComponent<Animation> ();
		attacker.AddComponent<momentai> ().enabled = false;
		GameObject knife = new GameObject ("knife");
		knife.transform.parent = attacker.transform;
		knife.transform.localPosition = new Vector3 (0, 1, 0);
		return attacker.AddComponent<T> ();
	}

	[Fact]
	public void AttackersWalkToThePoliticianAndKillItOnce () {
		// The politician is 2 units away along (0.6, 0, 0.8). At speed 1 for one second the
		// magician is halfway there, facing that direction.
		magicianai magician = Attacker<magicianai> ("politician", new Vector3 (1.2f, 0, 1.6f));
		magician.knife = GameObject.Find ("knife");
		magician.blood = (GameObject)Resources.Load ("blood");
		magician.speed = 1;
		Frames (50);
		Near (new Vector3 (0.6f, 0, 0.8f), magician.transform.position);
		Near (new Vector3 (0.6f, 0, 0.8f), magician.transform.forward);
		Frames (50);
		// After two seconds the punch and the politician's death play, and the blood clone spawns
		// exactly at the knife.
		Assert.True (magician.GetComponent<Animation> ().IsPlaying ("punch"));
		Assert.True (GameObject.Find ("politician(Clone)").GetComponent<Animation> ().IsPlaying ("death"));
		Assert.Equal (magician.knife.transform.position, GameObject.Find ("blood(Clone)").transform.position);
		Frames (50);
		Assert.Equal (1, board.innocent);

		Engine.Clear ();
		// For the mayor the mover is given speed 3, yet from the first frame on the attacker must
		// stay put and mayorenemyai must end disabled.
		mayorenemyai mayor = Attacker<mayorenemyai> ("politic2", new Vector3 (0, 0, 2));
		mayor.GetComponent<momentai> ().speed = 3;
		Frames (1);
		Vector3 stopped = mayor.transform.position;
		Frames (100);
		Assert.False (mayor.enabled);
		Assert.Equal (stopped, mayor.transform.position);
	}

	[Fact]
	public void TheBomberDropsTheBagWalksOnAndExplodes () {
		// With the politician 5 units ahead, the bomber is expected to be idle, stopped and
		// bag-free after 3.2 seconds. It should then walk on within a second, leaving the bag
		// where it fell.
		Tagged ("politician", "politician", new Vector3 (0, 0, 5));
		GameObject bomber = Tagged ("bomber", "enemy", Vector3.zero);
		bomber.AddComponent<Animation> ();
		bomber.AddComponent<momentai> ().speed = 1;
		GameObject bag = new GameObject ("bag");
		bag.transform.parent = bomber.transform;
		bomber.AddComponent<bagdrop> ().bag = bag;
		Frames (160);
		Assert.True (bomber.GetComponent<Animation> ().IsPlaying ("idle"));
		Assert.False (bomber.GetComponent<momentai> ().enabled);
		Assert.Null (bag.transform.parent);
		Vector3 dropped = bag.transform.position;
		Frames (50);
		Assert.True (bomber.GetComponent<Animation> ().IsPlaying ("walk") && bomber.GetComponent<momentai> ().enabled);
		Assert.Equal (dropped, bag.transform.position);
		// The explosion comes between 14 and 14.4 seconds: no innocent is counted at 14 seconds,
		// and by 14.4 seconds bomber and bag are destroyed and one innocent is counted.
		Frames (490);
		Assert.Equal (0, board.innocent);
		Frames (20);
		Assert.True (bomber == null && bag == null);
		Assert.Equal (bomber.transform.position, GameObject.Find ("Explosion Rocket(Clone)").transform.position);
		Assert.Equal (1, board.innocent);
	}
}
