/*
 * Drives a scoped weapon on the object it sits on. Each frame it casts a ray along the object's
 * forward axis to decide whether one of four tags is under the aim, and while F is held it spends
 * a round of the gun chosen by the "gun" PlayerPrefs key. Each shot goes through a per-gun
 * dispatcher coroutine. Depending on the level and on board.killed, that coroutine picks either a
 * freezing shot, which stops the tagged characters and spawns lastprojectile, or a normal shot,
 * which sends them running and spawns projectile. Update, firebullet and the coroutines share the
 * round counts, the one-second FireTime gate and the reloding flag, and an empty magazine makes
 * Update start the matching reload. fire1 is a separate rate-limited path that spawns projPrefab
 * with random spread, and PlayAudioClip plays each shot sound on a temporary object.
 */
using System;
using System.Collections;
using UnityEngine;

public class runbullet : MonoBehaviour
{
	/// <summary>
	/// Spawned by the normal shots, while lastprojectile is spawned by the freezing shots; both are
	/// instantiated at this transform and launched along its local +Z.
	/// </summary>
	public Rigidbody projectile;

	public Rigidbody lastprojectile;

	/// <summary>
	/// Launch speed along the local +Z axis; with the default 7000, each spawned rigidbody leaves
	/// at 7000 units per second.
	/// </summary>
	public float speed = 7000f;

	/// <summary>
	/// World-space forward of this transform, refreshed each Update before the raycast and also
	/// read by the shot methods.
	/// </summary>
	private Vector3 direction;

	/// <summary>
	/// Rounds left for guns 0 to 3; the starting values 1 to 4 equal the magazine size Start gives
	/// each gun.
	/// </summary>
	private int mybulle1 = 1;

	private int mybulle2 = 2;

	private int mybulle3 = 3;

	private int mybulle4 = 4;

	/// <summary>
	/// Magazine size for the gun chosen at Start, which is the gun index plus one. Every reload
	/// refills to this value, and it is not re-read if the "gun" key changes later.
	/// </summary>
	private int GiveBullet = 1;

	public AudioClip soundFire;

	public AudioClip soundFire1;

	public AudioClip soundFire2;

	/// <summary>
	/// Shot gate: 0 lets firebullet fire, and the dispatcher coroutine holds it at 1 for one second
	/// after each shot.
	/// </summary>
	private int FireTime;

	private RaycastHit hit;

	public GameObject bulcam;

	/// <summary>
	/// Static, so other classes can read it. It holds the target flag of the last shot for one
	/// second, then returns to false.
	/// </summary>
	public static bool locked;

	/// <summary>
	/// True when, on the latest frame, the aim ray hit a collider tagged enemy, head, madguy or
	/// terraceguy within 1000 units.
	/// </summary>
	private bool target;

	private GameObject enemy;

	/// <summary>
	/// Must carry a Camera, because its field of view decides whether a shot lifts this object for
	/// 0.1 s.
	/// </summary>
	public GameObject mainplayer;

	/// <summary>
	/// Radius of the random spread that fire1 adds to its direction; 0 skips the random draw.
	/// </summary>
	public float Inaccuracy;

	public float projMuzzleVelocity;

	public GameObject projPrefab;

	/// <summary>
	/// Minimum seconds between fire1 shots.
	/// </summary>
	public float RateOfFire;

	private float fireTimer;

	public AudioClip reloadClip;

	public AudioClip reloadClip2;

	public AudioClip reloadClip3;

	public AudioClip screming;

	/// <summary>
	/// Set when a reload starts and cleared when its coroutine ends, so Update starts only one
	/// reload per empty magazine.
	/// </summary>
	private bool reloding;

	private void Start()
	{
		Debug.LogError("狙击  runbullet Start");
		// Pushes the first fire1 shot at least RateOfFire seconds past scene start.
		fireTimer = Time.time + RateOfFire;
		locked = false;
		target = false;
		// Maps gun 0..3 to magazine sizes 1..4; for any other value, GiveBullet keeps its default
		// of 1.
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			GiveBullet = 1;
		}
		else if (PlayerPrefs.GetInt("gun") == 1)
		{
			GiveBullet = 2;
		}
		else if (PlayerPrefs.GetInt("gun") == 2)
		{
			GiveBullet = 3;
		}
		else if (PlayerPrefs.GetInt("gun") == 3)
		{
			GiveBullet = 4;
		}
	}

	private void Update()
	{
		// Each frame, if the current gun's magazine is empty and no reload is running, this plays
		// the reload sound and starts that gun's reload coroutine. Coroutines are started by name,
		// so renaming a reload method stops it from running without any compile error.
		if (PlayerPrefs.GetInt("gun") == 0)
		{
			if (mybulle1 == 0 && !reloding)
			{
				GetComponent<AudioSource>().PlayOneShot(reloadClip);
				StartCoroutine("reload");
				reloding = true;
			}
		}
		else if (PlayerPrefs.GetInt("gun") == 1)
		{
			if (!reloding && mybulle2 == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(reloadClip2);
				StartCoroutine("reload2");
				reloding = true;
			}
		}
		else if (PlayerPrefs.GetInt("gun") == 2)
		{
			if (!reloding && mybulle3 == 0)
			{
				GetComponent<AudioSource>().PlayOneShot(reloadClip3);
				StartCoroutine("reload3");
				reloding = true;
			}
		}
		else if (PlayerPrefs.GetInt("gun") == 3 && !reloding && mybulle4 == 0)
		{
			GetComponent<AudioSource>().PlayOneShot(reloadClip);
			StartCoroutine("reload4");
			reloding = true;
		}
		// Recomputed before the raycast so that target and the shot methods use this frame's aim.
		direction = base.transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(base.transform.position, direction * 1000f, Color.green);
		// When the ray hits nothing within 1000 units, nothing is aimed at.
		if (Physics.Raycast(base.transform.position, direction, out hit, 1000f))
		{
            // Only the tag of the object holding the hit collider is compared; a tagged parent of
            // that collider does not count.
            if (hit.collider.gameObject.tag == "enemy" || 
					hit.collider.gameObject.tag == "head" || 
					hit.collider.gameObject.tag == "madguy" || 
					hit.collider.gameObject.tag == "terraceguy")
			{
				target = true;
				Debug.DrawRay(base.transform.position, direction * 10000f, Color.blue);
			}
			else
			{
				target = false;
				Debug.DrawRay(base.transform.position, direction * 10000f, Color.green);
			}
		}
		else
		{
			target = false;
		}
		// GetKey is true on every frame the key is held, so the firing rate is set by FireTime and
		// the round count, not by key presses.
		if (Input.GetKey(KeyCode.F))
		{
			firebullet();
		}
	}

	public void firebullet()
	{
        // Example: gun 1 with mybulle2 = 2 and FireTime 0 drops to 1 round and starts
        // goRealBulet2; a second press within one second is ignored because FireTime is then 1.
        // StartCoroutine runs the coroutine up to its first yield at once, so FireTime is already
        // 1 when this method returns.
        int gun = PlayerPrefs.GetInt("gun");
        if(gun == 0)
        {
            if (mybulle1 > 0 && FireTime == 0)
            {
                mybulle1--;
                StartCoroutine("goRealBulet1");
            }
        }
        else if(gun == 1)
        {
            if (mybulle2 > 0 && FireTime == 0)
            {
                mybulle2--;
                StartCoroutine("goRealBulet2");
            }
        }
        else if(gun == 2)
        {
            if (mybulle3 > 0 && FireTime == 0)
            {
                mybulle3--;
                StartCoroutine("goRealBulet3");
            }
        }
        else if(gun == 3)
        {
            if (mybulle4 > 0 && FireTime == 0)
            {
                mybulle4--;
                StartCoroutine("goRealBulet4");
            }
        }
    }

    /// <summary>
    /// After four seconds, adds one to the static board.innocent; the Failed shot variants start
    /// this coroutine.
    /// </summary>
    private IEnumerator waitdelayfailed()
	{
		yield return new WaitForSeconds(4f);
		board.innocent++;
	}

    /// <summary>
    /// Waits 1.75 s, then refills gun 0 only if it is still empty. It always clears reloding so
    /// Update can reload again later.
    /// </summary>
    private IEnumerator reload()
	{
		yield return new WaitForSeconds(1.75f);
		if (mybulle1 == 0)
		{
			mybulle1 = GiveBullet;
		}
		reloding = false;
	}

	/// <summary>
	/// Waits 4.708 s and refills any count under 2; with GiveBullet 2, a magazine at 0 comes back
	/// to 2.
	/// </summary>
	private IEnumerator reload2()
	{
		yield return new WaitForSeconds(4.708f);
		if (mybulle2 < 2)
		{
			mybulle2 = GiveBullet;
		}
		reloding = false;
	}

	/// <summary>
	/// Waits 2.716 s and refills gun 2 when it holds fewer than 3 rounds.
	/// </summary>
	private IEnumerator reload3()
	{
		yield return new WaitForSeconds(2.716f);
		if (mybulle3 < 3)
		{
			mybulle3 = GiveBullet;
		}
		reloding = false;
	}

	/// <summary>
	/// Waits 1.75 s and refills gun 3 when it holds fewer than 4 rounds.
	/// </summary>
	private IEnumerator reload4()
	{
		yield return new WaitForSeconds(1.75f);
		if (mybulle4 < 4)
		{
			mybulle4 = GiveBullet;
		}
		reloding = false;
	}

	/// <summary>
	/// Chooses the shot type for gun 0. On levels 13, 15, 17, 18, 19, 25, 29 and 30, a freezing
	/// shot needs target and board.killed equal to 2. On levels 22 to 24, it needs target and
	/// board.killed equal to 1, and on any other level target alone is enough. Example: on level 23
	/// with the ray on a head collider and board.killed 0, MilanNormal runs.
	/// </summary>
	private IEnumerator goRealBulet1()
	{
        if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 17 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 25 || PlayerPrefs.GetInt("Level") == 29 || PlayerPrefs.GetInt("Level") == 30)
		{
			if (target)
			{
				if (board.killed == 2)
				{
					MilanReal();
				}
				else
				{
					StartCoroutine("MilanNormal");
				}
			}
			else
			{
				StartCoroutine("MilanNormal");
			}
		}
		else if (PlayerPrefs.GetInt("Level") == 22 || PlayerPrefs.GetInt("Level") == 23 || PlayerPrefs.GetInt("Level") == 24)
		{
			if (target)
			{
				if (board.killed == 1)
				{
					MilanReal();
				}
				else
				{
					StartCoroutine("MilanNormal");
				}
			}
			else
			{
				StartCoroutine("MilanNormal");
			}
		}
		else
		{
			if (target)
			{
				MilanReal();
			}
			else
			{
				StartCoroutine("MilanNormal");
			}
		}
		// locked and FireTime are set after the shot method has been called and are held for one
		// second; this wait is what limits gun 0 to one shot per second.
		locked = target;
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		locked = false;
		FireTime = 0;
	}

    /// <summary>
    /// Same as MilanNormal without the mrx step, plus a waitdelayfailed coroutine that adds to
    /// board.innocent four seconds later.
    /// </summary>
    private IEnumerator MilanNormalfailed()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		StartCoroutine("waitdelayfailed");
		PlayAudioClip(soundFire2, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Normal shot for gun 0. The first objects tagged enemy and mrx are set to speed 3 and the run
	/// animation, and every politician and citizen that has a Wander_Girl is enabled and made to
	/// run at speed 3. Then soundFire2 plays and projectile is spawned. Any enemy or mrx found must
	/// carry momentai and Animation.
	/// </summary>
	private IEnumerator MilanNormal()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			// -Vector3.back is (0, 0, 1), the same as Vector3.forward.
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject mrx = GameObject.FindWithTag("mrx");
		if (mrx)
		{
			mrx.GetComponent<momentai>().speed = 3f;
			mrx.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		PlayAudioClip(soundFire2, base.transform.position, 0.7f);
		// The projectile is spawned before the optional 0.1 s lift, and its velocity is set after
		// the lift.
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		// A field of view under 60 degrees is taken as zoomed in. The lift moves mainplayer up one
		// unit and back down after 0.1 s, so its height is unchanged once the coroutine ends.
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		// The final velocity is TransformDirection(0, 0, speed), this transform's forward scaled
		// by speed. It replaces the direction value set just before, and the force of 15 along
		// forward is added at the next physics step.
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Freezing shot for gun 0. It stops the first enemy-tagged object and its momentai, and sets
	/// speed 0 on that object's magicianai or mayorenemyai if present. It also stops the parent of
	/// the first head-tagged object and every terraceguy and citizen, then spawns lastprojectile
	/// with soundFire2.
	/// </summary>
	private void MilanReal()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<Animation>().Stop();
			enemy.GetComponent<momentai>().enabled = false;
		}
		if (enemy && enemy.GetComponent<magicianai>())
		{
			enemy.GetComponent<magicianai>().speed = 0f;
		}
		if (enemy && enemy.GetComponent<mayorenemyai>())
		{
			enemy.GetComponent<mayorenemyai>().speed = 0f;
		}
		// The head collider's parent holds the momentai and Animation, so a head-tagged object
		// must have a parent with both.
		GameObject head = GameObject.FindWithTag("head");
		if (head)
		{
			head.transform.parent.GetComponent<momentai>().enabled = false;
			head.transform.parent.GetComponent<Animation>().Stop();
		}
        foreach (GameObject terraceGuy in GameObject.FindGameObjectsWithTag("terraceguy"))
		{
			if (terraceGuy)
			{
				terraceGuy.GetComponent<Animation>().Stop();
				// Onfalsecompo is called before the clampvalue component is disabled.
				terraceGuy.GetComponent<clampvalue>().Onfalsecompo();
				terraceGuy.GetComponent<clampvalue>().enabled = false;
			}
		}
        // This loop has no component check, so every citizen-tagged object needs both Animation
        // and Wander_Girl.
        foreach (GameObject citizen in GameObject.FindGameObjectsWithTag("citizen"))
        {
            citizen.GetComponent<Animation>().Stop();
            citizen.GetComponent<Wander_Girl>().enabled = false;
        }
		PlayAudioClip(soundFire2, base.transform.position, 0.7f);
        Rigidbody rigidbody = UnityEngine.Object.Instantiate(lastprojectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		// Uses a force of 0.01 instead of the normal shot's 15; right after, velocity is again set
		// to speed along the local forward.
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 0.01f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Same level and board.killed rules as goRealBulet1, choosing realBullet2 or normalBullet2 for
	/// gun 1.
	/// </summary>
	private IEnumerator goRealBulet2()
	{
        if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 17 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 25 || PlayerPrefs.GetInt("Level") == 29 || PlayerPrefs.GetInt("Level") == 30)
		{
			if (target)
			{
				if (board.killed == 2)
				{
					realBullet2();
				}
				else
				{
					StartCoroutine("normalBullet2");
				}
			}
			else
			{
				StartCoroutine("normalBullet2");
			}
		}
		else if (PlayerPrefs.GetInt("Level") == 22 || PlayerPrefs.GetInt("Level") == 23 || PlayerPrefs.GetInt("Level") == 24)
		{
			if (target)
			{
				if (board.killed == 1)
				{
					realBullet2();
				}
				else
				{
					StartCoroutine("normalBullet2");
				}
			}
			else
			{
				StartCoroutine("normalBullet2");
			}
		}
		else
		{
			if (target)
			{
				realBullet2();
			}
			else
			{
				StartCoroutine("normalBullet2");
			}
		}
		locked = target;
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		locked = false;
		FireTime = 0;
	}

	/// <summary>
	/// Freezing shot for gun 1; it differs from MilanReal only in the order of the citizen and
	/// terraceguy loops and in playing soundFire1.
	/// </summary>
	private void realBullet2()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<Animation>().Stop();
			enemy.GetComponent<momentai>().enabled = false;
		}
		if (enemy && enemy.GetComponent<magicianai>())
		{
			enemy.GetComponent<magicianai>().speed = 0f;
		}
		if (enemy && enemy.GetComponent<mayorenemyai>())
		{
			enemy.GetComponent<mayorenemyai>().speed = 0f;
		}
		GameObject head = GameObject.FindWithTag("head");
		if (head)
		{
			head.transform.parent.GetComponent<momentai>().enabled = false;
			head.transform.parent.GetComponent<Animation>().Stop();
		}
        foreach (GameObject citizen in GameObject.FindGameObjectsWithTag("citizen"))
        {
            citizen.GetComponent<Animation>().Stop();
            citizen.GetComponent<Wander_Girl>().enabled = false;
        }

        foreach (GameObject terraceGuy in GameObject.FindGameObjectsWithTag("terraceguy"))
		{
			if (terraceGuy)
			{
				terraceGuy.GetComponent<Animation>().Stop();
				terraceGuy.GetComponent<clampvalue>().Onfalsecompo();
				terraceGuy.GetComponent<clampvalue>().enabled = false;
			}
		}
		PlayAudioClip(soundFire1, base.transform.position, 0.7f);
        Rigidbody rigidbody = UnityEngine.Object.Instantiate(lastprojectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 0.01f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Normal shot for gun 1. The 0.1 s lift runs before the sound and the spawn, so when zoomed
	/// the shot leaves 0.1 s after the key press.
	/// </summary>
	private IEnumerator normalBullet2()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject mrx = GameObject.FindWithTag("mrx");
		if (mrx)
		{
			mrx.GetComponent<momentai>().speed = 3f;
			mrx.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		PlayAudioClip(soundFire1, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Normal shot for gun 1 without the mrx step, plus waitdelayfailed, which is started after the
	/// optional lift.
	/// </summary>
	private IEnumerator normalBullet2Failed()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		StartCoroutine("waitdelayfailed");
		PlayAudioClip(soundFire1, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Gun 2 dispatcher, with the same rules as goRealBulet1.
	/// </summary>
	private IEnumerator goRealBulet3()
	{
        if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 17 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 25 || PlayerPrefs.GetInt("Level") == 29 || PlayerPrefs.GetInt("Level") == 30)
		{
			if (target)
			{
				if (board.killed == 2)
				{
					realBullet3();
				}
				else
				{
					StartCoroutine("normalBullet3");
				}
			}
			else
			{
				StartCoroutine("normalBullet3");
			}
		}
		else if (PlayerPrefs.GetInt("Level") == 22 || PlayerPrefs.GetInt("Level") == 23 || PlayerPrefs.GetInt("Level") == 24)
		{
			if (target)
			{
				if (board.killed == 1)
				{
					realBullet3();
				}
				else
				{
					StartCoroutine("normalBullet3");
				}
			}
			else
			{
				StartCoroutine("normalBullet3");
			}
		}
		else
		{
			if (target)
			{
				realBullet3();
			}
			else
			{
				StartCoroutine("normalBullet3");
			}
		}
		locked = target;
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		locked = false;
		FireTime = 0;
	}

	/// <summary>
	/// Freezing shot for gun 2, played with soundFire.
	/// </summary>
	private void realBullet3()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<Animation>().Stop();
			enemy.GetComponent<momentai>().enabled = false;
		}
		if (enemy && enemy.GetComponent<magicianai>())
		{
			enemy.GetComponent<magicianai>().speed = 0f;
		}
		if (enemy && enemy.GetComponent<mayorenemyai>())
		{
			enemy.GetComponent<mayorenemyai>().speed = 0f;
		}
		GameObject head = GameObject.FindWithTag("head");
		if (head)
		{
			head.transform.parent.GetComponent<momentai>().enabled = false;
			head.transform.parent.GetComponent<Animation>().Stop();
		}
        foreach (GameObject citizen in GameObject.FindGameObjectsWithTag("citizen"))
        {
            citizen.GetComponent<Animation>().Stop();
            citizen.GetComponent<Wander_Girl>().enabled = false;
        }
        foreach (GameObject terraceGuy in GameObject.FindGameObjectsWithTag("terraceguy"))
		{
			if (terraceGuy)
			{
				terraceGuy.GetComponent<Animation>().Stop();
				terraceGuy.GetComponent<clampvalue>().Onfalsecompo();
				terraceGuy.GetComponent<clampvalue>().enabled = false;
			}
		}
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
        Rigidbody rigidbody = UnityEngine.Object.Instantiate(lastprojectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 0.01f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Normal shot for gun 2, in the same order as normalBullet2 but with soundFire.
	/// </summary>
	private IEnumerator normalBullet3()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject mrx = GameObject.FindWithTag("mrx");
        if (mrx)
		{
			mrx.GetComponent<momentai>().speed = 3f;
			mrx.GetComponent<Animation>().Play("run");
		}
        GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

    /// <summary>
    /// Variant of normalBullet3 that skips mrx and starts waitdelayfailed after the optional lift.
    /// </summary>
    private IEnumerator normalBullet3Failed()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		if (mainplayer.GetComponent<Camera>().fieldOfView < 60f)
		{
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y + 1f, mainplayer.transform.position.z);
			yield return new WaitForSeconds(0.1f);
			mainplayer.transform.position = new Vector3(mainplayer.transform.position.x, mainplayer.transform.position.y - 1f, mainplayer.transform.position.z);
		}
		StartCoroutine("waitdelayfailed");
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// Gun 3 dispatcher. Its shot methods are plain methods, so the shot happens at once and no
	/// lift is applied.
	/// </summary>
	private IEnumerator goRealBulet4()
	{
        if (PlayerPrefs.GetInt("Level") == 13 || PlayerPrefs.GetInt("Level") == 15 || PlayerPrefs.GetInt("Level") == 17 || PlayerPrefs.GetInt("Level") == 18 || PlayerPrefs.GetInt("Level") == 19 || PlayerPrefs.GetInt("Level") == 25 || PlayerPrefs.GetInt("Level") == 29 || PlayerPrefs.GetInt("Level") == 30)
		{
			if (target)
			{
				if (board.killed == 2)
				{
					realBullet4();
				}
				else
				{
					normalBullet4();
				}
			}
			else
			{
				normalBullet4();
			}
		}
		else if (PlayerPrefs.GetInt("Level") == 22 || PlayerPrefs.GetInt("Level") == 23 || PlayerPrefs.GetInt("Level") == 24)
		{
			if (target)
			{
				if (board.killed == 1)
				{
					realBullet4();
				}
				else
				{
					normalBullet4();
				}
			}
			else
			{
				normalBullet4();
			}
		}
		else
		{
			if (target)
			{
				realBullet4();
			}
			else
			{
				normalBullet4();
			}
		}
		// Same one-second lock and FireTime gate as the other dispatchers.
		locked = target;
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		locked = false;
		FireTime = 0;
	}

	/// <summary>
	/// Freezing shot for gun 3, identical in effect to realBullet3.
	/// </summary>
	private void realBullet4()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<Animation>().Stop();
			enemy.GetComponent<momentai>().enabled = false;
        }
		if (enemy && enemy.GetComponent<magicianai>())
		{
			enemy.GetComponent<magicianai>().speed = 0f;
		}
		if (enemy && enemy.GetComponent<mayorenemyai>())
		{
			enemy.GetComponent<mayorenemyai>().speed = 0f;
		}
		GameObject head = GameObject.FindWithTag("head");
		if (head)
		{
			head.transform.parent.GetComponent<momentai>().enabled = false;
			head.transform.parent.GetComponent<Animation>().Stop();
		}
        foreach (GameObject citizen in GameObject.FindGameObjectsWithTag("citizen"))
        {
            citizen.GetComponent<Animation>().Stop();
            citizen.GetComponent<Wander_Girl>().enabled = false;
        }
        foreach (GameObject terraceGuy in GameObject.FindGameObjectsWithTag("terraceguy"))
		{
			if (terraceGuy)
			{
				terraceGuy.GetComponent<Animation>().Stop();
				terraceGuy.GetComponent<clampvalue>().Onfalsecompo();
				terraceGuy.GetComponent<clampvalue>().enabled = false;
			}
		}
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
        Rigidbody rigidbody = UnityEngine.Object.Instantiate(lastprojectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 0.01f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);

    }

	/// <summary>
	/// Normal shot for gun 3 with no field-of-view lift, so everything happens in the same frame as
	/// the key press.
	/// </summary>
	private void normalBullet4()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
            enemy.GetComponent<momentai>().speed = 3f;
            enemy.GetComponent<Animation>().Play("run");
		}
        GameObject mrx = GameObject.FindWithTag("mrx");
        if (mrx)
        {
            mrx.GetComponent<momentai>().speed = 3f;
            mrx.GetComponent<Animation>().Play("run");
        }
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

	/// <summary>
	/// normalBullet4 without the mrx step, plus waitdelayfailed.
	/// </summary>
	private void normalBullet4Failed()
	{
		enemy = GameObject.FindWithTag("enemy");
		if (enemy)
		{
			enemy.GetComponent<momentai>().movement = -Vector3.back;
			enemy.GetComponent<momentai>().speed = 3f;
			enemy.GetComponent<Animation>().Play("run");
		}
		GameObject[] politicians = GameObject.FindGameObjectsWithTag("politician");
		for (int i = 0; i < politicians.Length; i++)
		{
			GameObject politician = politicians[i];
			if (politician.GetComponent<Wander_Girl>())
			{
				politician.GetComponent<Wander_Girl>().enabled = true;
				politician.GetComponent<Animation>().Play("run");
				politician.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		GameObject[] citizens = GameObject.FindGameObjectsWithTag("citizen");
		for (int i = 0; i < citizens.Length; i++)
		{
			GameObject citizen = citizens[i];
			if (citizen.GetComponent<Wander_Girl>())
			{
				citizen.GetComponent<Wander_Girl>().enabled = true;
				citizen.GetComponent<Animation>().Play("run");
				citizen.GetComponent<Wander_Girl>().speed = 3f;
			}
		}
		StartCoroutine("waitdelayfailed");
		PlayAudioClip(soundFire, base.transform.position, 0.7f);
		Rigidbody rigidbody = UnityEngine.Object.Instantiate(projectile, base.transform.position, base.transform.rotation);
		rigidbody.velocity = direction;
		rigidbody.GetComponent<Rigidbody>().AddForce(base.transform.forward * 15f);
		rigidbody.velocity = base.transform.TransformDirection(0f, 0f, speed);
	}

    /// <summary>
    /// Independent shot path that fires projPrefab only when more than RateOfFire seconds have
    /// passed since the last fire1 shot. Example: RateOfFire 0.2 allows at most five shots per
    /// second, limited further by the frame rate.
    /// </summary>
    public void fire1()
	{
		Debug.DrawLine(base.transform.position, base.transform.position + base.transform.forward, Color.red);
		if (Time.time > fireTimer)
		{
			Vector3 velocity = base.transform.forward;
			if (Inaccuracy != 0f)
			{
				// The insideUnitCircle offset is added on world X and Y, scaled by Inaccuracy,
				// before normalizing. Example: forward (0, 0, 1), offset (0.5, 0) and Inaccuracy
				// 0.2 give (0.1, 0, 1), about 5.7 degrees off.
				Vector2 offset = UnityEngine.Random.insideUnitCircle;
				velocity += new Vector3(offset.x, offset.y, 0f) * Inaccuracy;
			}
			// Normalizing keeps the speed equal to projMuzzleVelocity whatever the spread.
			velocity = velocity.normalized * projMuzzleVelocity;
			GameObject shot = UnityEngine.Object.Instantiate(projPrefab, base.transform.position, base.transform.rotation);
			// projPrefab must have a projectileScript, which receives the velocity here instead of
			// a Rigidbody.
			shot.GetComponent<projectileScript>().muzzleVelocity = velocity;
			// The timer restarts only when a shot is fired.
			fireTimer = Time.time + RateOfFire;
		}
	}

	/// <summary>
	/// Plays a clip on a new temporary object at the given position and destroys that object after
	/// clip.length seconds. clip must be assigned, since its length is read. Pitch 1.05 makes
	/// playback about 5% shorter than clip.length, so a 2 s clip ends near 1.905 s and the object
	/// outlives the sound.
	/// </summary>
	private AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject audioObject = new GameObject("One shot audio");
		audioObject.transform.position = position;
		AudioSource audioSource = audioObject.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.pitch = 1.05f;
		audioSource.Play();
		UnityEngine.Object.Destroy(audioObject, clip.length);
		return audioSource;
	}
}
