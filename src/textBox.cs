/*
 * One dialogue line with its speaker name and portrait index, sortable by order.
 */
using System;

public class textBox : IComparable<textBox>
{
	public int portrait;
	public string dialogue;
	public string name;
	private int dialogOrder;

	public textBox(int Order, int portraitNum, string displayName, string text)
	{
		dialogOrder = Order;
		portrait = portraitNum;
		dialogue = text;
		name = displayName;
	}

	public int CompareTo(textBox other)
	{
		if (other == null)
		{
			return 1;
		}
		// Orders 2 and 5 give -3, so lower orders sort first.
		return dialogOrder - other.dialogOrder;
	}


}
