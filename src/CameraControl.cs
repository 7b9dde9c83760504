using UnityEngine;

/// <summary>
/// Follows the player inside per-room bounds, letterboxes the view to 16:9 and plays the room's
/// track.
/// </summary>
public class CameraControl : MonoBehaviour {
	
	public float xMargin = 1f; //distance in the x axis the player can move before the camera follows
	public float yMargin = 1f; //distance in the y axis the player can move before the camera follows
	public float xSmooth = 8f; //how smoothly the camera catches up with it's target movement in the x axis
	public float ySmooth = 8f; //how smoothly the camera catches up with it's target movement in the y axis
	public float dampTime = 0.15f;
	public Vector2 maxXAndY; //the maximum x and y coordinates the camera can have
	public Vector2 minXAndY; //the minimum x and y coordinates the camera can have
	
	private Transform player; //reg to the player's transform
	Vector3 velocity = Vector3.zero;
	Vector3 point;
	Vector3 delta;
	Vector3 destination;

	public AudioClip[] playlist;
	AudioSource AudioPlayer;
	public int currentTrack;
	public int newTrack;
	public int currentHeight;
	public int currentWidth;
	GameObject GUIManager;
	cameraStorage camStorage;
	public float scalewidth = 1.0f;
	public float scaleheight = 1.0f;
	
	void Awake() {
		//reference the player's position
		player = GameObject.Find ("Character").transform;
		AudioPlayer = gameObject.GetComponent<AudioSource> ();
		GameObject gui = GameObject.Find ("_GUI");
		progressStorage prog = gui.GetComponent<progressStorage>();
		// Stores the scene's starting zoom in progress storage before anything changes it.
		prog.spawnZoom = this.camera.orthographicSize;
	}

	void Start(){
		GUIManager = GameObject.Find ("_GUI");
		// currentTrack must be a valid playlist index or Start throws.
		AudioPlayer.clip = playlist [currentTrack];
		AudioPlayer.Play ();
		currentHeight = Screen.height;
		currentWidth = Screen.width;
		scaleGUI ();
	}

	bool CheckXMargin() {
		//return whether the distance between the player's current position and the camera's is greater than the x margin.
		return Mathf.Abs(transform.position.x - player.position.x) > xMargin;
	}

	bool CheckYMargin() {
		return Mathf.Abs(transform.position.y - player.position.y) > yMargin;
	}

	/// <summary>
	/// Fits a 16:9 viewport in the window. A 4:3 screen gives scaleheight 0.75, so a bar of 0.125
	/// sits above and below; a 21:9 screen gives width 0.76 centred with side bars.
	/// </summary>
	public void scaleGUI(){
		float ratio = 1920 / 1080f;
		float ratio2 = Screen.width / (float)Screen.height; //"/" float division
		
		scaleheight = ratio2 / ratio;
		
		if (scaleheight < 1) {
			
			Rect r = camera.rect;
			r.width = 1;
			r.height = scaleheight;
			r.x = 0;
			r.y = (1 - scaleheight) / 2;
			camera.rect = r;
		} else {
			
			scalewidth = 1 / scaleheight;
			
			Rect r = camera.rect;
			r.width = scalewidth;
			r.height = 1;
			r.x = (1 - scalewidth) / 2;
			r.y = 0;
			camera.rect = r;
		}
		GUIManager.GetComponent<guiManager> ().updateTalkBox ();
	}
	
	// Update is called once per frame
	void Update(){
		// Rooms change music by setting newTrack; the track restarts only when the value differs.
		if(newTrack != currentTrack){
			AudioPlayer.Stop();
			currentTrack = newTrack;
			AudioPlayer.clip = playlist [currentTrack];
			AudioPlayer.Play();
		} 
		TrackPlayer2 ();
		// Re-fits the viewport whenever the window size changes.
		if(currentHeight != Screen.height || currentWidth != Screen.width){
			scaleGUI();
			currentHeight = Screen.height;
			currentWidth = Screen.width;
		}
	}

	void TrackPlayer2(){
		if(player){
			destination = player.position;
			destination.x = Mathf.Clamp(destination.x, minXAndY.x, maxXAndY.x);
			destination.y = Mathf.Clamp(destination.y, minXAndY.y, maxXAndY.y);
			// z is fixed at -10 so the camera stays in front of the 2D scene.
			destination.z = -10;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
		}
	}

	void TrackPlayer() {
		float targetX = transform.position.x;
		float targetY = transform.position.y;
		
		//if the player has moved beyond the x Margin on either direction
		//then update the target x position of the camera
		//by increasing the position by the distance between the camera and the player multiplied by the x value which makes it so the bigger the diff the faster the camera moves
		//the deltaTime which indicates how long the last frame took to render.  a frame that takes longer will meove more
		if(CheckXMargin()) {
			targetX = Mathf.Lerp(transform.position.x, player.position.x, xSmooth * Time.deltaTime);
		}
		
		if(CheckYMargin()) {
			targetY = Mathf.Lerp(transform.position.y, player.position.y, ySmooth * Time.deltaTime);
		}

		//we need to now use the mathf.clamp function which will restrict our camera from trying to display areas outsize of the areas defined for the game
		//we now need to grab a reference to our maxXAndY and minXAndY variables

		targetX = Mathf.Clamp(targetX, minXAndY.x, maxXAndY.x);
		targetY = Mathf.Clamp(targetY, minXAndY.y, maxXAndY.y);
		
		//change the position of the camera
		transform.position = new Vector3(targetX, targetY, transform.position.z);
	}

	/// <summary>
	/// Unknown level names fall back to entry 0 of the bounds and size arrays.
	/// </summary>
	public void setupCameraPosition(Vector3 camPosition, string levelName, float camSize){
		int level = 0;
		if (camStorage == null) {
			camStorage = gameObject.GetComponent<cameraStorage>();
		}
		if(camStorage.levelMap.ContainsKey (levelName)){
			level = camStorage.levelMap[levelName];
		}
		this.transform.camera.transform.position = new Vector3 (camPosition.x, camPosition.y , -10);
		maxXAndY = camStorage.maxXYarray [level];
		minXAndY = camStorage.minXYarray [level];
		this.transform.camera.orthographicSize = camStorage.camSize [level];
		
	}

}
