/*
 * Moves the main camera to a new board. Both overloads place it at the given x and y, look up the
 * level index in camStorage.levelMap, and copy that level's bounds into CameraControl. A name
 * missing from the map falls back to index 0. The first overload also queues trackNumber as the
 * music track and uses the cameraSize field; the second takes the size as an argument.
 */
using UnityEngine;

public class boardChanger : MonoBehaviour {
	[HideInInspector]
	public Camera theCamera;
	[HideInInspector]
	public CameraControl cameraControl;
	Vector2 maxXAndY;
	Vector2 minXAndY;
	Vector3 nextCameraPosition;
	public int trackNumber;
	cameraStorage camStorage;
	public float cameraSize = 12.5f;

	// Use this for initialization
	void Awake () {
		camStorage = GameObject.Find ("CameraMain").GetComponent<cameraStorage>();
	}
	void Start () {
		if (theCamera == null) {
			theCamera = GameObject.Find ("CameraMain").GetComponent<Camera>();
		}
		cameraControl = theCamera.GetComponent<CameraControl> ();

	}

	/// <summary>
	/// Needs Start to have run first, because that is where theCamera and cameraControl are set.
	/// The default "none" uses index 0 unless the map holds that key.
	/// </summary>
	public void setupCameraPosition(Vector3 camPosition, string levelName = "none"){
		int level = 0;
		if (camStorage == null) {
			camStorage = GameObject.Find ("CameraMain").GetComponent<cameraStorage>();
		}
		if(camStorage.levelMap.ContainsKey (levelName)){
			level = camStorage.levelMap[levelName];
		}
		// Fixing z at -10 matches the depth that CameraControl's follow sets, so no jump happens
		// on the next follow step.
		theCamera.transform.position = new Vector3 (camPosition.x, camPosition.y , -10); 
		cameraControl.maxXAndY = camStorage.maxXYarray[level];
		cameraControl.minXAndY = camStorage.minXYarray[level];
		cameraControl.newTrack = trackNumber;
		theCamera.orthographicSize = cameraSize;
		
	}

	public void setupCameraPosition(Vector3 camPosition, string levelName, float camSize){
		int level = 0;
		if (camStorage == null) {
			camStorage = GameObject.Find ("CameraMain").GetComponent<cameraStorage>();
		}
		if(camStorage.levelMap.ContainsKey (levelName)){
			level = camStorage.levelMap[levelName];
		}
		this.theCamera.transform.position = new Vector3 (camPosition.x, camPosition.y , -10); 
		cameraControl.maxXAndY = camStorage.maxXYarray[level];
		cameraControl.minXAndY = camStorage.minXYarray[level];
		theCamera.orthographicSize = camSize;
		
	}
}
