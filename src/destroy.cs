using UnityEngine;

public class destroy : MonoBehaviour {

	public destroy () {
	
	}
	
	public void Main () {
	
	}
	
	public void Start () 
	{
		// Removes this object 7 seconds after it starts.
		Destroy (gameObject, 7);
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		
	
	}
}
