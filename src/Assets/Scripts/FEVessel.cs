/*
 * Animates a sprite that hovers near screen centre while its size eases down from a large value,
 * to full size on the first showing or to zero otherwise. Drop switches it to falling under
 * gravity until HasDroppedOffScreen reports it below the bottom edge. Reset, the per-frame
 * OnUpdate and OnDraw share the elapsed timer and the position state.
 */
using UnityEngine;

public class FEVessel : MonoBehaviour {
	
	public Texture vesselTexture;
	public float vesselGravity;
	
	public float vesselScaleDuration;
	
	public float fullSizeDropTIme;
	
	private float _vesselX;
	private float _vesselY;
	private float _vesselAccY;
	private float _vesselSize;
	private bool _dropVessel;
	
	private float _screenW;
	private float _screenH;
	
	private float _elapsed;
	
	void Start()
	{
	 	_screenW = Screen.width;
		_screenH = Screen.height;
	}
	
	public void Reset()
	{
		_dropVessel = false;
		_vesselAccY = 0.0f;
		_elapsed = 0.0f;
	}
	
	public void OnUpdate()
	{
		_elapsed += Time.deltaTime;
	}
	
	public void OnDraw( bool firstTime )
	{
		float fullSize = 380.0f;
		float easeSpeed = 0.1f;
		float cosDist = _screenH * 0.004f;
		float sinDist = _screenH * 0.005f;

	    // Scales pixel constants to screen height relative to 1536; a 768-pixel-high screen gives
	    // 0.5, so full size becomes 190.
	    float resizeFactor = _screenH/1536.0f;
		float scaledFullSize = fullSize * resizeFactor;
		
		// drop vessel
		if ( _dropVessel )
		{
			_vesselAccY += vesselGravity * _screenH * Time.deltaTime;	
			_vesselY += _vesselAccY * Time.deltaTime;

			if ( _vesselSize < scaledFullSize )
			{
				_vesselSize += (scaledFullSize - _vesselSize) * easeSpeed;
			}
		}
		// move vessel with cos/sin
		else
		{
			_vesselX = _screenW * 0.5f;
			_vesselY = _screenH * 0.5f;
			if( firstTime )
			{
				_vesselX -= 311.0f*resizeFactor;
				_vesselY -= -102.0f*resizeFactor;
			}
			_vesselX += Mathf.Cos( Time.realtimeSinceStartup * 0.8f ) * cosDist;
			_vesselY += Mathf.Sin( Time.realtimeSinceStartup * 2.0f ) * sinDist;
		}
		
		//grow vessel on first time
		if ( !_dropVessel )
		{
			float lerpRatio = Mathf.Clamp01(_elapsed/vesselScaleDuration);
			
			// Sine ease-out: a ratio of 0.5 becomes about 0.71, so the size changes fastest at the
			// start.
			lerpRatio = Mathf.Sin (lerpRatio * Mathf.PI* 0.5f);
			
			float minSize = firstTime ? fullSize : 0.0f;
			float maxSize = 2800.0f;
			
			_vesselSize = Mathf.Lerp( maxSize, minSize, lerpRatio ) * resizeFactor;
			
		}
		
		// draw vessel
		float size = _vesselSize;
		float sizeY = size;
		float x = _vesselX-(size*0.5f);
		float y = _vesselY-(sizeY*0.5f);
		
		FrontEnd.DrawElement( new Rect( x, y, size, sizeY ), vesselTexture, 1.0f );
	}
	
	public void Drop( bool firstTime )
	{
		if ( _dropVessel )
			return;
		_dropVessel = true;
		// A late, non-first drop restarts the vessel above the top edge at 40% of screen height
		// instead of falling from where it hovered.
		if (!firstTime && _elapsed > fullSizeDropTIme)
		{
			_vesselSize = Screen.height*0.4f;
			_vesselX = Screen.width*0.5f;
			_vesselY = -200.0f;
		}		
	}
	
	public bool HasDroppedOffScreen()
	{
		return _dropVessel && ( _vesselY > _screenH+_vesselSize*0.5f );
	}
	
	public bool IsDropping()
	{
		return _dropVessel;
	}
}
