using UnityEngine;
using System.Collections.Generic;
//This is a datastore of values that are necessary
//for moving the camera as levels change

/*
KEY ID FOR EACH CAMERA MIN MAX AND LEVEL NAME
0  -  West part of the police station
1  -  The police station proper
2  -  Road to strawberry
3  -  Strawberry field level
*/
public class cameraStorage : MonoBehaviour {
	
	/// <summary>
	/// All three arrays are indexed by the level id stored in levelMap; every level needs an entry
	/// at the same index in each.
	/// </summary>
	public Vector2[] maxXYarray = new Vector2[8];
	public Vector2[] minXYarray = new Vector2[8];
	public float[] camSize = new float[8];
	
	public Dictionary<string, int> levelMap = new Dictionary<string,int>();
	
	void Awake () {
		//Turn off the cursor because it is not needed in the game
		Screen.showCursor = false;
		// Replaces the inspector array, so camera sizes can only be changed here; it must keep
		// eight entries to match the bounds arrays.
		camSize = new float[]{12,8,12,12,10  ,  10  ,   10    ,  10   };
		//Police Station West Exit Area (Level 1)
		maxXYarray[0] = new Vector2( 8,    18.0f    );
		minXYarray[0] = new Vector2(-10.0f,    -0.5f     );
		// Keys must match the level GameObject names exactly, since level changes look up bounds
		// by nextLevelObject.name; Add throws on a duplicate key.
		levelMap.Add("levelpoliceStationFront", 0);
		
		//Police Station (Level 2)
		maxXYarray[1] = new Vector2( 9,    52     );
		minXYarray[1] = new Vector2(-8.0f,    28.0f    );
		levelMap.Add("levelPoliceStation", 1);
		
		//Road to strawberry (Level 3)
		maxXYarray[2] = new Vector2( 137,  32.0f    );
		minXYarray[2] = new Vector2( 87.0f,    -0.5f    );
		levelMap.Add("levelRoadToStrawberry", 2);
		
		//Strawberry Field  (Level 4)
		maxXYarray[3] = new Vector2( 264,  43    );
		minXYarray[3] = new Vector2( 208.0f,  29.0f    );
		levelMap.Add("levelStrawberry", 3);
		
		//Strawberry Building 1 (Level 5)
		maxXYarray[4] = new Vector2( 233,  110    );
		minXYarray[4] = new Vector2( 224.0f,  74.0f    );
		levelMap.Add("levelStrawberryBuilding1", 4);
		
		//Strawberry Building2 (Level 6)
		maxXYarray[5] = new Vector2( 387.5f, 300.0f    );
		minXYarray[5] = new Vector2( 302.2f, 75.8f    );
		levelMap.Add("levelstrawberryBuilding2",5);
		
		//Moldy Lair (Level 7)
		maxXYarray[6] = new Vector2( 351 , 284     );
		minXYarray[6] = new Vector2( 323 , 277     );
		levelMap.Add("moldyLair",6);
		
		//Banan Level (Level 8)
		maxXYarray[7] = new Vector2( 158 , 72.55f     );
		// Min and max Y differ by only 0.14, which pins the camera almost to one height in this
		// level.
		minXYarray[7] = new Vector2( 75 , 72.41f     );
		levelMap.Add("levelBananLevel",7);
	}
	
	void Update () {
	
	}
}
