using UnityEngine;

//Character class holding the conversations of one character
public class character {
	/// <summary>
	/// Dialogue holder for one character; currConv indexes conversations.
	/// </summary>
	public int charNum;
	public string charName;
	public conversation[] conversations;
	public int convrsSize;
	public int currConv;
	
	//constructor
	public character (int idNum, string name, int size) {
		charNum = idNum;
		charName = name;
		convrsSize = size;
		conversations = new conversation[size];
		currConv = 0;
	}
	
	//sets the current conversation if it is within the array
	public void setcurrConv(int convNum) {
		if (convNum >= 0 && convNum < convrsSize) {
			currConv = convNum;
		} else {
			Debug.Log("void setcurrConv(int convNum): number of out of range of array");
		}
	}
}
