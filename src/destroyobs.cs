using UnityEngine;

public class destroyobs : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Destroys the parent of whatever enters, so the entering collider needs a parent. It skips
	/// this when this object's own collider is named hero1.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(collider2D.name=="hero1")
		{
			return;
		}
		Destroy(other.transform.parent.gameObject);
		return;
		}
}
