/*
 * Drives an enemy soldier that chases the player and, once close, fires rocket clones. Update
 * compares the model-to-player distance with attackDist: outside it the model turns toward the
 * player and its rigidbody moves forward, inside it speed drops to zero and Attack faces the
 * target and starts a repeating Anim call every 10 seconds. Anim clones the child named Rocket
 * under Marine_Troop_RocketGun at rocketPostion, launches it with a force and schedules
 * HideRocket. The static flags isRocketFire and isZombieHitPlayer are shared by every instance.
 */
using UnityEngine;

[System.Serializable]
public class RocketSoldierAI : MonoBehaviour
{
	public float attackDist = 5f;

	public float localSpeed = 9f;
		
	/// <summary>
	/// Copy of localSpeed taken in Start; Update restores localSpeed from it when the player leaves
	/// range, because attacking sets localSpeed to 0.
	/// </summary>
	private float runSpeed = 0f;
		
	public AnimationClip moveAnim = null;

	public AnimationClip attackAnim = null;

	public AnimationClip dieAnim = null;

	public AnimationClip IdleAnim = null;

	private GameObject rocket = null;

	private GameObject rocketObject = null;

	private GameObject firedRocket = null;

	public GameObject rocketPostion = null;

	public AudioClip zombieFootStep = null;

	public AudioClip zombieAttack1 = null;

	public AudioClip zombieAttack2 = null;

	public AudioClip HeliRocketFireSound = null;

	public Transform target = null;

	public Transform model = null;

	public Transform player = null;

	public bool shouldNotRun = false;

	private bool isZombieHit = false;

	private bool isZombieRun = false;

	[System.NonSerialized]
	public static bool isZombieHitPlayer = false;
		
	private bool isRocketInstantiate = false;

	private bool isRigidBodyAdd = false;

	[System.NonSerialized]
	public static bool isRocketFire = false;

	private bool isAttackAnimationStart = false;

	public virtual void Start()
	{
		runSpeed = localSpeed;
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
		model.animation[IdleAnim.name].wrapMode = WrapMode.Once;
		foreach (Transform child in GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(Transform)))
		{
			if (child.gameObject.name == "Rocket")
			{
			}
		}
	}

	public virtual void Update()
	{
		if (Vector3.Distance(model.position, player.position) > attackDist && !shouldNotRun)
		{
			// While the MRG_Daying_squat clip plays, the move clip is stopped and the soldier
			// neither turns nor moves.
			if (model.animation.IsPlaying("MRG_Daying_squat"))
			{
				model.animation.Stop(moveAnim.name);
			}
			else
			{
				isZombieHitPlayer = false;
				model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9f);
				model.eulerAngles = new Vector3(0f, model.eulerAngles.y, 0f);
				// Forward along the model's local axis; with localSpeed 9 and a 0.02 s frame,
				// MovePosition advances 0.18 units.
				Vector3 velocity = model.TransformDirection(0f, 0f, localSpeed);
				rigidbody.MovePosition(rigidbody.position + velocity * Time.deltaTime);
				model.animation.Play(moveAnim.name);
				print("runnning");
				// isZombieRun is only ever set true in this class, so the footstep sound is
				// scheduled on the first chase frame alone.
				if (!isZombieRun)
				{
					isZombieRun = true;
					Invoke("ZombieRun", 0.1f);
				}
			}
		}
		// While the soldier is in range, shouldNotRun keeps the chase branch above from running;
		// once the player leaves range it is cleared and the chase resumes.
		if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
			target = GameObject.FindWithTag("Player").transform;
			localSpeed = 0f;
			Attack();
			shouldNotRun = true;
			print("after attack");
			rigidbody.useGravity = true;
		}
		else
		{
			model.animation[attackAnim.name].layer = -1;
			localSpeed = runSpeed;
			shouldNotRun = false;
		}
	}

	public virtual void HideRocket()
	{
		Destroy(firedRocket);
	}

	public virtual void Attack()
	{
		Vector3 direction = target.transform.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(direction * 2f);
		rotation.x = 0f;
		rotation.z = 0f;
		transform.rotation = rotation;
		// The flag lets InvokeRepeating start once, so Anim runs at 0 s and every 10 s after, even
		// after the player leaves range.
		if (!isAttackAnimationStart)
		{
			InvokeRepeating("Anim", 0f, 10f);
			isAttackAnimationStart = true;
		}
	}

	public virtual void ZombieHitPlayer()
	{
		if (Random.Range(0, 2) == 0)
		{
			audio.PlayOneShot(zombieAttack1, 2f);
		}
		else
		{
			audio.PlayOneShot(zombieAttack2, 2f);
		}
	}

	public virtual void ZombieRun()
	{
		audio.PlayOneShot(zombieFootStep, 5f);
	}

	public virtual void Anim()
	{
		if (animation.IsPlaying(dieAnim.name))
		{
			isRocketFire = false;
			return;
		}
		foreach (Transform child in GameObject.Find("Marine_Troop_RocketGun").GetComponentsInChildren(typeof(Transform)))
		{
			if (child.gameObject.name != "Rocket")
			{
				continue;
			}
			child.gameObject.active = true;
			// Physics components go on the template child once; each later clone gets copies of
			// them through Instantiate.
			if (!isRigidBodyAdd)
			{
				child.gameObject.AddComponent(typeof(Rigidbody));
				child.gameObject.AddComponent(typeof(BoxCollider));
				child.gameObject.tag = "Rocket";
				child.rigidbody.mass = 2f;
				child.rigidbody.useGravity = false;
				isRigidBodyAdd = true;
			}
			// isRocketInstantiate is never set true in this class, so each Anim call that reaches
			// here clones a new rocket.
			if (!isRocketInstantiate)
			{
				print("Inside rocket instantiate");
				rocketObject = child.gameObject;
				rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
				firedRocket = (GameObject)Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
				if (firedRocket.rigidbody)
				{
					isRocketFire = true;
					// The force (0, 700, 4000) is in this object's local space, mostly forward
					// with some lift, turned to world space by TransformDirection.
					firedRocket.rigidbody.AddForce(transform.TransformDirection(new Vector3(0f, 700f, 4000f)));
					model.animation.Stop(moveAnim.name);
					// Layer 2 lets the attack clip play over the move clip.
					model.animation[attackAnim.name].layer = 2;
					model.animation.Play(attackAnim.name);
					isRocketFire = true;
					// HideRocket destroys this clone, the last one that this soldier fired.
					Invoke("HideRocket", 5f);
				}
				else
				{
					Destroy(firedRocket);
				}
			}
			child.localPosition = new Vector3(100f, 110.294334f, 120f);
		}
	}

		
	public virtual void DeathCall()
	{
		gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
