using UnityEngine;

/// <summary>
/// Each frame faces and hurts the player while within Range, and removes itself once its local
/// height is -5 or lower.
/// </summary>
public class GuardControl : MonoBehaviour {
	
	// Distance Calculation
	public float Distance;

	public float Damage;		// Damage/Sec

	public float Range;			// Attack Range

	// Shark Player Object
	public GameObject PlayerObj;

	// Components
	private WhaleControl shark;
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animator>();
		// PlayerObj must be assigned and carry a WhaleControl before Start runs.
		shark = PlayerObj.GetComponent<WhaleControl>();
	}
	
	// Update is called once per frame
	void Update () {
		// Compute for Distance
		Distance = Vector3.Distance(PlayerObj.transform.position, transform.position);

		// Check the Position of Objectives / Agents. if the position is <= -5, delete from the stage.
		if(transform.localPosition.y <= -5){
			Destroy(gameObject);

		}


		// If Distance is less than or Equal to Range, reduce Player's Health
		if(Distance <= Range){

			// Rotate to Enemy Direction
			transform.LookAt(PlayerObj.transform.position);

			// The animator runs only while the player is in range.
			anim.enabled = true;

			shark.Health -= Damage * Time.deltaTime;

		}
		else{
			anim.enabled = false;
		}


	
	}
}
