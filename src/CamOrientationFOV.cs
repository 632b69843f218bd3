using UnityEngine;
 
/// <summary>
/// This component gives you orientation independent control over the FOV.
/// Attach it to the Unity camera to use it. 
/// 
/// Calculates FOVs and size depending on current device placement [portrait, landscape].
/// Values are always calculated to fit full screen inside [horizontally, vertically]
/// 
/// To animate field of view on camera, call AnimateTowards(bool towardsLandscape, float timeInSeconds)
/// Camera will be left in exact ToLandscape or ToPortrait state, depending on last call.
/// </summary>
public class CamOrientationFOV : MonoBehaviour 
{
	/// <summary>
	/// Camera reference, when script is added to camera object, this is found automatically.
	/// Otherwise assing manually in Unity editor or on run time.
	/// </summary>
	public Camera target;
	
	float originalSize = 0f;
	float originalFOV = 0f;
	
	float portraitAspect = 0f;
	float landscapeAspect = 0f;
	
	float toPortraitFOV  = 42.38f; 
	float toLandscapeFOV = 82.0f;
	
	float toPortraitSize  = 66.0f; 
	float toLandscapeSize = 225.0f;

	float animationStartTime;
	float switchTimeSeconds;
	
	bool animateToPortrait  = false;
	bool animateToLandscape = false;
	
	#region Accessors

	/// <summary>
	/// FOV for portrait mode
	/// </summary>
	public float ToPortraitFOV
	{
		get{ return toPortraitFOV; }
	}

	/// <summary>
	/// FOV for landscape mode
	/// </summary>
	public float ToLandscapeFOV
	{
		get{ return toLandscapeFOV; }
	}

	/// <summary>
	/// Size for portrait mode
	/// </summary>
	public float ToPortraitSize
	{
		get{ return toPortraitSize; }
	}

	/// <summary>
	/// Size for landscape mode
	/// </summary>
	public float ToLandscapeSize
	{
		get{ return toLandscapeSize; }
	}

	#endregion
	
	/// <summary>
	///  Initializes the component, if target is null, tries to find camera automatically
	/// </summary>
	public void Awake()
	{
		if( target == null )
		{
			target = camera;
		}

		float fMax = Mathf.Max( Screen.width, Screen.height );
		float fMin = Mathf.Min( Screen.width, Screen.height );
		
		portraitAspect = fMin/fMax;
		landscapeAspect = fMax/fMin;
		
		// initialize fov and size with current camera settings.
		// we use these values as initial
		
		originalFOV = target.fieldOfView;
		originalSize = target.orthographicSize;

		// precalculate  our new fov and scale that we want to use
		// throughout the app life time
		if( target.orthographic )
		{
			toPortraitSize  = portraitAspect * originalSize;
			toLandscapeSize = landscapeAspect * originalSize;
		}
		else
		{
			// for fov
			float widthA = Mathf.Sqrt(portraitAspect) * Mathf.Tan( originalFOV * Mathf.Deg2Rad * 0.5f );
			toPortraitFOV = Mathf.Atan( widthA / Mathf.Sqrt( landscapeAspect ) ) * Mathf.Rad2Deg * 2;

			float widthB = Mathf.Sqrt(landscapeAspect) * Mathf.Tan( originalFOV * Mathf.Deg2Rad * 0.5f );
			toLandscapeFOV = Mathf.Atan( widthB / Mathf.Sqrt( portraitAspect ) ) * Mathf.Rad2Deg * 2;
		}
	}
	
	/// <summary>
	/// Animates field of view towards or from landscape mode [towardsLandscape == false for portrait mode].
	/// 
	/// Camera will be left in exact ToLandscape or ToPortrait state, depending on towardsLandscape state.
	/// </summary>
	public void AnimateTowards( bool towardsLandscape, float switchTimeSeconds )
	{
		this.switchTimeSeconds = switchTimeSeconds;
		animateToLandscape = towardsLandscape;
		animateToPortrait = !towardsLandscape;
		
		animationStartTime = Time.time;
	}
	
	/// <summary>
	/// Stops the animation and restores the original field of view or size.
	/// </summary>
	public void AnimationComplete()
	{
		animateToLandscape = false;
		animateToPortrait = false;
		
		if( target.orthographic )
		{
			target.orthographicSize = originalSize;
		}
		else
		{
			target.fieldOfView = originalFOV;
		}
	}

	public void LateUpdate()
	{
		if( animateToLandscape || animateToPortrait )
		{
			float complete = (Time.time - animationStartTime)/switchTimeSeconds;
			
			if( complete >= 1.0f )
			{
				complete = 1.0f;
			}
			
			if( target.orthographic )
			{
				if( animateToLandscape )
				{
					target.orthographicSize = Mathf.Lerp( originalSize, toLandscapeSize, complete );
				}
				else if( animateToPortrait )
				{
					target.orthographicSize = Mathf.Lerp( originalSize, toPortraitSize, complete );
				}
			}
			else
			{
				if( animateToLandscape )
				{
					target.fieldOfView = Mathf.Lerp( originalFOV, toLandscapeFOV, complete );
				}
				else if( animateToPortrait )
				{
					target.fieldOfView = Mathf.Lerp( originalFOV, toPortraitFOV, complete );
				}	
			}
			
			if( complete == 1.0f )
			{
				animateToLandscape = false;
				animateToPortrait = false;
			}
		}
	}
}
