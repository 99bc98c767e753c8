using UnityEngine;

// The player's shark
public class WhaleControl : MonoBehaviour {
	public float Health = 100;
}
