using System;
using UnityEngine;
using System.Collections.Generic;

//Conversation class
public class conversation : IComparable<conversation> {
	/// <summary>
	/// A conversation is a fixed-size array of text boxes sized at construction.
	/// </summary>
	List<textBox> diaBoxes;
	
	public int convNum;
	
	public int convSize;
	
	public textBox[] textboxes;
	
	//constructor
	public conversation ( int idNum, int size) {
		//Create the array and set initial values
		convSize = size;
		textboxes = new textBox[size];
		
		convNum = idNum;
	}
	
	//compares this conversation with another one
	public int CompareTo(conversation other) {
		// Any conversation ranks above null and equal to every other conversation, so sorting does
		// not reorder them.
		if (other == null) {
			return 1;
		}
		return 0;
	}
}
