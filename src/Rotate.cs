using UnityEngine;

public class Rotate : MonoBehaviour 
{
	public bool isEnabled;

	//adjusting the float slider will change the speed of the spaceship
	public float speed = 10.0f;

	void Update () 
	{
		if(isEnabled)
		{
			//makes the ship rotate downwards, change to transform.Rotate(Vector3.up * Time.deltaTime * speed); to make it go up
			transform.Rotate(Vector3.down * Time.deltaTime * speed);
		}
	}

	public void SetRotation(bool opt)
	{
		isEnabled=opt;
	}
}
