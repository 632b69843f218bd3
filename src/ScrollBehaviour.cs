/*
 * Scrolls a texture on one material of its renderer, building up the offset every frame at
 * uvAnimationRate units per second.
 */
using UnityEngine;

public class ScrollBehaviour : MonoBehaviour {
	public int materialIndex=0;
	public string textureName="_MainTex";
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	Vector2 uvOffset = Vector2.zero;



	void LateUpdate()
	{
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		if( renderer.enabled )
		{
			renderer.materials[materialIndex].SetTextureOffset(textureName, uvOffset );
		}
	}
}
