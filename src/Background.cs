using UnityEngine;

public class Background : MonoBehaviour {

	public Transform[] backgrounds;		
	public float parallaxScale;			//The proportion of cameras move to shift bg
	public float parallaxReductionFactor;				//How much the bg moves relative to eachother
	public float smoothing;						//smoothing for the effect


	private Transform cam;
	private Vector3 previousCamPos;					//position in the previous frame


	void Awake() {							//before start

	}

	void Start () {
		cam = Camera.main.transform;
		previousCamPos = cam.position;
	}
	
	void Update () {
		
		// Camera movement since the last frame, scaled; it is positive when the camera moves left.
		float parallax = (previousCamPos.x-cam.position.x) * parallaxScale;

		for(int i = 0; i<backgrounds.Length; i++){
			// Each layer further down the array moves more: layer i moves by parallax × (i ×
			// factor + 1), so with factor 0.5 layer 2 moves twice as far as layer 0.
			float backgroundTargetPosX = backgrounds[i].position.x + parallax * (i* parallaxReductionFactor+1);

			Vector3 backgroundTargetPos = new Vector3 (backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);

			// The layer eases toward its target with smoothing × deltaTime each frame and never
			// quite gets there.
			backgrounds[i].position = Vector3.Lerp (backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
		}
		previousCamPos = cam.position;
	}
}
