/*
 * Builds the game's whole cast and script in Awake: fourteen characters in the public arrChar
 * array, each with one or more conversations made of numbered text boxes. Each text box records
 * the speaker's number and name and the line shown. Speaker names are read back from characters
 * already stored in arrChar, so every character is created before any conversation is filled.
 * Other scripts can read the data from their own Start methods, because Unity runs Awake on
 * objects active at scene load before any Start.
 */
using UnityEngine;

/// <summary>
/// Holds the character table as a component, so other scripts reach the dialogue by finding this
/// object and reading arrChar.
/// </summary>
public class _characterStorage : MonoBehaviour {
	
	public Texture[] portraits;
	/// <summary>
	/// Fourteen slots match the fourteen indices 0 to 13 written in Awake. If the array were
	/// shorter, the later assignments would throw IndexOutOfRangeException and leave the table half
	/// built.
	/// </summary>
	public character[] arrChar = new character[14];
	
	/// <summary>
	/// Runs once when the component is loaded. It only assigns into fixed slots, so running it
	/// again would replace every character and conversation object with new ones holding the same
	/// content.
	/// </summary>
	void Awake () {
		// Each character's first constructor argument equals its slot index. The text boxes below
		// depend on this: where a literal speaker number is passed, it is the same index used to
		// look up the speaker's name. Index 0 is the player's character and is the second speaker
		// in most conversations.
		arrChar[0] = new character(0,"Slim",2);
		arrChar[1] = new character(1,"Chief Dole",2);
		arrChar[2] = new character(2,"Foreman George",2);
		arrChar[3] = new character(3,"Rene",1);
		arrChar[4] = new character(4,"Zabbor",1);
		arrChar[5] = new character(5,"Strawberry Punk",1);
		arrChar[6] = new character(6,"Carl",1);
		// For every character from index 1 to 13, the third argument equals the number of
		// conversations filled below. For example, index 7 passes 4 and fills conversations 0 to
		// 3. Index 0 passes 2 but gets no conversations here.
		arrChar[7] = new character(7,"Milky Milk",4);
		arrChar[8] = new character(8,"Roger",1);
		arrChar[9] = new character(9,"Marty",1);
		// Index 10 passes 3, matching its conversations 0, 1 and 2.
		arrChar[10] = new character(10,"Dax",3);
		arrChar[11] = new character(11,"Tobin",2);
		arrChar[12] = new character(12,"Ollie",1);
		// This is the last slot the array must hold. Any new character needs both a larger array
		// and the next index here, before any text box refers to it.
		arrChar[13] = new character(13,"Moe D.",1);

		// Chief
		arrChar[1].conversations[0] = new conversation(0,10);
		// Writing into conversations[0].textboxes requires the conversation constructor on the
		// line above to have run first; otherwise textboxes cannot be indexed. The first textBox
		// argument repeats its own slot number, and the speaker's number and name come from the
		// arrChar entry for whoever speaks.
		arrChar[1].conversations[0].textboxes[0] = new textBox(0, arrChar[0].charNum, arrChar[0].charName, "Officer Slim, reporting in.");
		// The \r\n pairs inside a string split one text box into separate displayed lines, so this
		// box shows two lines.
		arrChar[1].conversations[0].textboxes[1] = new textBox(1, arrChar[1].charNum, arrChar[1].charName, "Hey Slim, here's your badge.\r\nIt'll help protect you out on the streets.");
		arrChar[1].conversations[0].textboxes[2] = new textBox(2, arrChar[1].charNum, arrChar[1].charName, "Welcome to the force.\r\nHope you last longer than the other recruits.");
		arrChar[1].conversations[0].textboxes[3] = new textBox(3, arrChar[0].charNum, arrChar[0].charName, "Thanks... what happened to the others, couldn't cut it?");
		arrChar[1].conversations[0].textboxes[4] = new textBox(4, arrChar[1].charNum, arrChar[1].charName, "No... I'll break it to you straight.\r\nThe last two recruits have gone missing.");
		arrChar[1].conversations[0].textboxes[5] = new textBox(5, arrChar[1].charNum, arrChar[1].charName, "I sent them to investigate the increasing gang activity\r\nin the Strawberry Patch. That was last week,\r\nand no one has heard from them.");
		arrChar[1].conversations[0].textboxes[6] = new textBox(6, arrChar[1].charNum, arrChar[1].charName, "We don't have enough people to investigate.\r\nThat's where you come in.");
		arrChar[1].conversations[0].textboxes[7] = new textBox(7, arrChar[0].charNum, arrChar[0].charName, "You want me to search for them?\r\nSounds pretty dangerous for a new recriut like myself.");
		arrChar[1].conversations[0].textboxes[8] = new textBox(8, arrChar[1].charNum, arrChar[1].charName, "Don't play cute with me Slim.\r\nI've seen your record, why do you think I requested you?");
		// Slot 9 is the last of the ten boxes, matching the 10 passed to conversation(0,10) on its
		// header line.
		arrChar[1].conversations[0].textboxes[9] = new textBox(9, arrChar[1].charNum, arrChar[1].charName, "Well anyways, get your peel on the street.\r\nMake sure to pickup your gun and cuffs on the way out.");
		// The second conversation argument equals the number of text boxes filled after it
		// throughout this method. Here it is 2, and slots 0 and 1 follow. Adding a box means
		// raising this count as well.
		arrChar[1].conversations[1] = new conversation(1,2);
		// The ellipsis is part of the displayed text and is stored exactly as written.
		arrChar[1].conversations[1].textboxes[0] = new textBox(0, arrChar[1].charNum, arrChar[1].charName, "Slim, I heard how you saved ... out there.\r\nGood job.");
		arrChar[1].conversations[1].textboxes[1] = new textBox(1, arrChar[0].charNum, arrChar[0].charName, "Just doing my job Chief.\r\nWhile I was investigating I found something bigger.");
		
		
		// Foreman
		arrChar[2].conversations[0] = new conversation(0,4);
		// Index 2 has two conversations of four boxes each, both created with count 4.
		arrChar[2].conversations[0].textboxes[0] = new textBox(0, arrChar[0].charNum, arrChar[0].charName, "What's the problem here?");
		arrChar[2].conversations[0].textboxes[1] = new textBox(1, arrChar[2].charNum, arrChar[2].charName, "Look at all these goons!\r\nThey have knives!");
		arrChar[2].conversations[0].textboxes[2] = new textBox(2, arrChar[2].charNum, arrChar[2].charName, "We can't finish our work on this building.\r\nI'm in a real jam.");
		arrChar[2].conversations[0].textboxes[3] = new textBox(3, arrChar[0].charNum, arrChar[0].charName, "I'll take care of these punks.");
		// Conversations are stored at indices 0 and 1 of the same character. Which one plays is
		// chosen by whatever reads conversations, not here.
		arrChar[2].conversations[1] = new conversation(1,4);
		arrChar[2].conversations[1].textboxes[0] = new textBox(0, arrChar[2].charNum, arrChar[2].charName, "Thanks for the help. We can get back to work now.");
		arrChar[2].conversations[1].textboxes[1] = new textBox(1, arrChar[0].charNum, arrChar[0].charName, "What are you building here?");
		arrChar[2].conversations[1].textboxes[2] = new textBox(2, arrChar[2].charNum, arrChar[2].charName, "Ah, you don't know?\r\nWell, I can't tell you.");
		arrChar[2].conversations[1].textboxes[3] = new textBox(3, arrChar[2].charNum, arrChar[2].charName, "All I can say is that it's going to be weird.");
		
		
		
		// Rene
		arrChar[3].conversations[0] = new conversation(0,5);
		// Index 3 has a single five-box conversation. All boxes except the last are spoken by
		// index 3 itself, so the speaker alternates only at the end.
		arrChar[3].conversations[0].textboxes[0] = new textBox(0, arrChar[3].charNum, arrChar[3].charName, "Your name is Slim, right? Can you help lock this thug up?\r\nI got paperwork to do.");
		arrChar[3].conversations[0].textboxes[1] = new textBox(1, arrChar[3].charNum, arrChar[3].charName, "It's pretty simple Slim.\r\nJust walk up to his back and slap the cuffs on.");
		arrChar[3].conversations[0].textboxes[2] = new textBox(2, arrChar[3].charNum, arrChar[3].charName, "Since you're new here, maybe you should go down to\r\nOrange Julie's after work.");
		arrChar[3].conversations[0].textboxes[3] = new textBox(3, arrChar[3].charNum, arrChar[3].charName, "It's the main hangout for off duty officers.\r\nI think the Chief knows the owner or something.");
		// The final box goes to index 0, so the five slots 0 to 4 match conversation(0,5).
		arrChar[3].conversations[0].textboxes[4] = new textBox(4, arrChar[0].charNum, arrChar[0].charName, "Thanks, sounds like a place I need to check out.");
		
		
		
		
		// Shopper
		arrChar[4].conversations[0] = new conversation(0,8);
		// From here on, some boxes pass the literal 0 as speaker number instead of
		// arrChar[0].charNum. The name is still read from arrChar[0], so both forms point at the
		// same character as long as slot index and number stay equal.
		arrChar[4].conversations[0].textboxes[0] = new textBox(0, arrChar[4].charNum, arrChar[4].charName, "Hello, we are closed. Go away. \r\nI'm just a defenseless potato.");
		// Literal speaker number 0 with arrChar[0].charName; see the slot-index rule at the top of
		// Awake.
		arrChar[4].conversations[0].textboxes[1] = new textBox(1, 0, arrChar[0].charName, "It's the police sir. Can I ask you a few questions?");
		arrChar[4].conversations[0].textboxes[2] = new textBox(2, arrChar[4].charNum, arrChar[4].charName, "Very well then, but I'm not coming out.\r\nIt's to dangerous out there.");
		arrChar[4].conversations[0].textboxes[3] = new textBox(3, 0, arrChar[0].charName, "Have you seen or heard anything strange? \r\nWell... stranger than normal.");
		arrChar[4].conversations[0].textboxes[4] = new textBox(4, arrChar[4].charNum, arrChar[4].charName, "There has been a lot more thugs running around,\r\nif that's what you mean. Hard to keep my store open.");
		arrChar[4].conversations[0].textboxes[5] = new textBox(5, arrChar[4].charNum, arrChar[4].charName, "Hmmm, also the power has been going out a lot,\r\nand been hearing strange noises. It almost sounds like roars.");
		arrChar[4].conversations[0].textboxes[6] = new textBox(6, 0, arrChar[0].charName, "Thank you sir... What kind of store is this anyways?");
		// Slot 7 closes the eight-box conversation created with count 8.
		arrChar[4].conversations[0].textboxes[7] = new textBox(7, arrChar[4].charNum, arrChar[4].charName, "We sell rare...foods...\r\nWell it was pleasant talking with you, goodbye!");
		
		
		
		
		
		// Strawberry Punk
		arrChar[5].conversations[0] = new conversation(0,6);
		// Index 0's boxes in this conversation contain only dots. They still take numbered slots
		// and count toward the six given to the conversation.
		arrChar[5].conversations[0].textboxes[0] = new textBox(0, arrChar[0].charNum, arrChar[0].charName, "...");
		arrChar[5].conversations[0].textboxes[1] = new textBox(1, arrChar[5].charNum, arrChar[5].charName, "I'm not talking to you peel brain.\r\nI want my phone call.");
		arrChar[5].conversations[0].textboxes[2] = new textBox(2, arrChar[0].charNum, arrChar[0].charName, "......");
		arrChar[5].conversations[0].textboxes[3] = new textBox(3, arrChar[5].charNum, arrChar[5].charName, "Get away from me man!\r\nI wasn't even there!");
		arrChar[5].conversations[0].textboxes[4] = new textBox(4, arrChar[0].charNum, arrChar[0].charName, ".........");
		// Slot 5 is the sixth and last box, so conversation(0,6) holds exactly these lines.
		arrChar[5].conversations[0].textboxes[5] = new textBox(5, arrChar[5].charNum, arrChar[5].charName, "I can't talk or they'll turn me into one of those things!");
		
		
		
		
		// Orange Julie
		arrChar[6].conversations[0] = new conversation(0,5);
		// The literal 6 passed as speaker number is the same index whose charName follows.
		// Changing one without the other would pair a number with the wrong name.
		arrChar[6].conversations[0].textboxes[0] = new textBox(0, 6, arrChar[6].charName, "Who are you? Oh, you must be the new guy.");
		arrChar[6].conversations[0].textboxes[1] = new textBox(1, 0, arrChar[0].charName, "Name's Slim");
		arrChar[6].conversations[0].textboxes[2] = new textBox(2, 6, arrChar[6].charName, "Nice to meet you Slim. \r\nI'm glad to see some fresh produce around here,\r\nwe've been short handed lately.");
		arrChar[6].conversations[0].textboxes[3] = new textBox(3, 6, arrChar[6].charName, "You better get your peel up to see the Chief. \r\nHis office is on the top floor.");
		// Fifth box, closing the count of 5 given on the header line.
		arrChar[6].conversations[0].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "Thanks, see you around Carl.");
		
		
		
		
		// Milky Milk
		arrChar[7].conversations[0] = new conversation(0,8);
		// Index 7 has four conversations, the most of any character, matching the 4 passed when it
		// was created.
		arrChar[7].conversations[0].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "Who are you?");
		arrChar[7].conversations[0].textboxes[1] = new textBox(1, 7, arrChar[7].charName, "Shhhhh, not so loud. I'm undercover agent Milky.");
		arrChar[7].conversations[0].textboxes[2] = new textBox(2, 7, arrChar[7].charName, "If you find me out in the streets, come talk to me.\r\nI can refill your supplies if you run into any trouble.");
		arrChar[7].conversations[0].textboxes[3] = new textBox(3, 7, arrChar[7].charName, "Also if you talk to me I'll make a checkpoint.");
		arrChar[7].conversations[0].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "What are you talking about? What's a checkpoint.");
		arrChar[7].conversations[0].textboxes[5] = new textBox(5, 7, arrChar[7].charName, "If the bad guys try to turn you into a banana split,\r\nI will pull you back to our last meeting place.");
		arrChar[7].conversations[0].textboxes[6] = new textBox(6, 0, arrChar[0].charName, "Wow, you must be pretty sneaky to pull that off.");
		arrChar[7].conversations[0].textboxes[7] = new textBox(7, 7, arrChar[7].charName, "Yah, well just keep your voice down and head low.\r\nWe might make it through this.");
		// Second conversation for index 7, created with count 5 for boxes 0 to 4.
		arrChar[7].conversations[1] = new conversation(1,5);
		arrChar[7].conversations[1].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "What's the word?");
		arrChar[7].conversations[1].textboxes[1] = new textBox(1, 7, arrChar[7].charName, "Shhh, not so loud. This place is The Patch.\r\nIt was a safe working class community.");
		arrChar[7].conversations[1].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "Was?");
		arrChar[7].conversations[1].textboxes[3] = new textBox(3, 7, arrChar[7].charName, "Something happened to the local gang. Has them all worked up.\r\nThe missing officers were last seen here.");
		arrChar[7].conversations[1].textboxes[4] = new textBox(4, 7, arrChar[7].charName, "Something smells moldy around here.");
		// Third conversation, four boxes. Like the others for index 7, its second box starts with
		// the same opening words, and each copy is a separate string.
		arrChar[7].conversations[2] = new conversation(2,4);
		arrChar[7].conversations[2].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "How now?");
		arrChar[7].conversations[2].textboxes[1] = new textBox(1, 7, arrChar[7].charName, "Shhh, not so loud. It's warm in here.\r\nThis place is crawling with hostiles.");
		arrChar[7].conversations[2].textboxes[2] = new textBox(2, 7, arrChar[7].charName, "I'm looking for a way to get to that door up there.");
		arrChar[7].conversations[2].textboxes[3] = new textBox(3, 7, arrChar[7].charName, "I bet there is a way to get to it around here.\r\nI would go but I don't want to blow my cover.");
		// Fourth conversation at index 3, the highest conversation index used in this method.
		arrChar[7].conversations[3] = new conversation(3,4);
		arrChar[7].conversations[3].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "How did you get here so quick?");
		arrChar[7].conversations[3].textboxes[1] = new textBox(1, 7, arrChar[7].charName, "Shhh, not so loud. I have my ways.");
		arrChar[7].conversations[3].textboxes[2] = new textBox(2, 7, arrChar[7].charName, "It looked like things were getting heated.\r\nThought I should get up here to help out.");
		arrChar[7].conversations[3].textboxes[3] = new textBox(3, 0, arrChar[0].charName, "Thanks for the support.");
		
		
		
		
		// Roger
		arrChar[8].conversations[0] = new conversation(0,4);
		// Index 8 has one four-box conversation in which the literal speaker numbers 0 and 8 match
		// the names read from arrChar.
		arrChar[8].conversations[0].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "How's it going?");
		arrChar[8].conversations[0].textboxes[1] = new textBox(1, 8, arrChar[8].charName, "I was going to retire, but then they gave\r\nme this sprout head for a partner.");
		arrChar[8].conversations[0].textboxes[2] = new textBox(2, 8, arrChar[8].charName, "If I don't keep an eye on him,\r\nhe'll tear up the whole city.");
		arrChar[8].conversations[0].textboxes[3] = new textBox(3, 8, arrChar[8].charName, "I'm too ripe for this kind of stuff.");
		
		
		
		
		// Marty
		arrChar[9].conversations[0] = new conversation(0,4);
		// Index 9 has a single conversation of four boxes, slots 0 to 3.
		arrChar[9].conversations[0].textboxes[0] = new textBox(0, 9, arrChar[9].charName, "Hey new guy, here's your gun. Standard issue B9-AH sidearm.");
		arrChar[9].conversations[0].textboxes[1] = new textBox(1, 9, arrChar[9].charName, "It's a non-lethal weapon that stuns bad guys,\r\nand gives you some time to slap the cuffs on.");
		arrChar[9].conversations[0].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "Thanks, this should come in handy.\r\nHave any tips?");
		arrChar[9].conversations[0].textboxes[3] = new textBox(3, 9, arrChar[9].charName, "If you're good enough you can shoot enemy\r\nbullets that are coming at you.");
		
		
		
		
		// Dax
		arrChar[10].conversations[0] = new conversation(0,7);
		// First of three conversations for index 10. Each is created with its own count: 7, 5 and
		// 7.
		arrChar[10].conversations[0].textboxes[0] = new textBox(0, 10, arrChar[10].charName, "Where do you think you're going?\r\nYou can't go this way.");
		arrChar[10].conversations[0].textboxes[1] = new textBox(1, 0, arrChar[0].charName, "Why not?");
		arrChar[10].conversations[0].textboxes[2] = new textBox(2, 10, arrChar[10].charName, "Because it's not finished.\r\nYou can't just walk around anywhere you want.");
		arrChar[10].conversations[0].textboxes[3] = new textBox(3, 10, arrChar[10].charName, "Don't you know how long it takes to make a level?");
		arrChar[10].conversations[0].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "What do you mean, level?");
		arrChar[10].conversations[0].textboxes[5] = new textBox(5, 10, arrChar[10].charName, "You wouldn't understand, you're just a projection\r\nof my imagination.");
		arrChar[10].conversations[0].textboxes[6] = new textBox(6, 0, arrChar[0].charName, "I think you've been in the sun too long.");
		// Second conversation for index 10, with boxes 0 to 4 matching count 5.
		arrChar[10].conversations[1] = new conversation(1,5);
		arrChar[10].conversations[1].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "You again. Let me guess, I can't go this way?");
		arrChar[10].conversations[1].textboxes[1] = new textBox(1, 10, arrChar[10].charName, "You're catching on.\r\nWhat if I told you this world isn't real?");
		arrChar[10].conversations[1].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "Are you ok?\r\nDo I need to call someone to pick you up?");
		arrChar[10].conversations[1].textboxes[3] = new textBox(3, 10, arrChar[10].charName, "Are you calling me fruity?\r\nYou're the one talking to a pineapple.");
		arrChar[10].conversations[1].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "This whole place is a little fruity if you ask me.");
		// Third conversation for index 10. Its second box is a credits-style line, with \r\n
		// putting the role list and the name on separate lines.
		arrChar[10].conversations[2] = new conversation(2,7);
		arrChar[10].conversations[2].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "Who are you really?");
		arrChar[10].conversations[2].textboxes[1] = new textBox(1, 10, arrChar[10].charName, "Designer/Artist/Programmer/Writer\r\nDax Harlow");
		arrChar[10].conversations[2].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "Okay...What does that even mean.");
		arrChar[10].conversations[2].textboxes[3] = new textBox(3, 10, arrChar[10].charName, "I'm sorry did you say something?\r\nI was thinking how to make ninja cherries.");
		arrChar[10].conversations[2].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "What is this place?");
		arrChar[10].conversations[2].textboxes[5] = new textBox(5, 10, arrChar[10].charName, "A place without a 4th wall.\r\nThanks for playing.");
		arrChar[10].conversations[2].textboxes[6] = new textBox(6, 0, arrChar[0].charName, "Oh no, not a clever credits scene.\r\nI got to get out of here.");
		
		
		
		
		// Tobin
		arrChar[11].conversations[0] = new conversation(0,5);
		// First of two five-box conversations for index 11, matching the 2 passed at creation.
		arrChar[11].conversations[0].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "What are you doing here kid?\r\nThis place is dangerous.");
		arrChar[11].conversations[0].textboxes[1] = new textBox(1, 11, arrChar[11].charName, "This is my hiding spot. Why are you here?");
		arrChar[11].conversations[0].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "I was in the area and thought I would just drop by.");
		arrChar[11].conversations[0].textboxes[3] = new textBox(3, 11, arrChar[11].charName, "Maybe you should spend more time catching criminals,\r\ninstead of playing hide and seek.");
		arrChar[11].conversations[0].textboxes[4] = new textBox(4, 0, arrChar[0].charName, "I don't deserve to be treated like this.");
		// This conversation opens with a credits-style line spoken by index 11, not by index 0.
		arrChar[11].conversations[1] = new conversation(1,5);
		arrChar[11].conversations[1].textboxes[0] = new textBox(0, 11, arrChar[11].charName, "Art Direction/Concept Art/QA Tester\r\nTobin Harlow");
		arrChar[11].conversations[1].textboxes[1] = new textBox(1, 11, arrChar[11].charName, "Like my drawings? My dad put them on the walls here.");
		arrChar[11].conversations[1].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "Nice work kid.");
		arrChar[11].conversations[1].textboxes[3] = new textBox(3, 11, arrChar[11].charName, "(Please help me, I am being forced to draw pictures \r\nand play this silly game over and over)");
		arrChar[11].conversations[1].textboxes[4] = new textBox(4, 11, arrChar[11].charName, "I made some secret platforms here to try and get out.\r\nTry jumping here, you'll see what I mean.");
		
		
		
		
		// Ollie
		arrChar[12].conversations[0] = new conversation(0,4);
		// The single conversation for index 12 also opens with a two-line credits box split by
		// \r\n.
		arrChar[12].conversations[0].textboxes[0] = new textBox(0, 12, arrChar[12].charName, "Music By\r\nOllie Harlow");
		arrChar[12].conversations[0].textboxes[1] = new textBox(1, 12, arrChar[12].charName, "My brother won't let me out of here.\r\nHe says I'm not pretty enough to be in a video game.");
		arrChar[12].conversations[0].textboxes[2] = new textBox(2, 0, arrChar[0].charName, "I don't think you have a peel to make it into video games.");
		arrChar[12].conversations[0].textboxes[3] = new textBox(3, 12, arrChar[12].charName, "Ugh, what a bad pun. I bet Dax wrote that.");
		
		
		
		
		// Moe
		arrChar[13].conversations[0] = new conversation(0,7);
		// Last character's single conversation, seven boxes 0 to 6, matching conversation(0,7).
		arrChar[13].conversations[0].textboxes[0] = new textBox(0, 0, arrChar[0].charName, "Who...what are you?");
		arrChar[13].conversations[0].textboxes[1] = new textBox(1, 13, arrChar[13].charName, "Moe was normal punk.\r\nDoc said make Moe big time thug.");
		arrChar[13].conversations[0].textboxes[2] = new textBox(2, 13, arrChar[13].charName, "This not what Moe had in mind.");
		// The escaped \" marks put literal quotation marks into the displayed line without ending
		// the C# string.
		arrChar[13].conversations[0].textboxes[3] = new textBox(3, 0, arrChar[0].charName, "What can you tell me about your \"Doc\"?");
		arrChar[13].conversations[0].textboxes[4] = new textBox(4, 13, arrChar[13].charName, "Moe just know as Doc.\r\nStarted helping gang, we got big.\r\nKnow nothing else.");
		arrChar[13].conversations[0].textboxes[5] = new textBox(5, 0, arrChar[0].charName, "Is that all?");
		// This is the final assignment. After it, every conversation slot that has been created is
		// fully filled, and other scripts may read any of them.
		arrChar[13].conversations[0].textboxes[6] = new textBox(6, 13, arrChar[13].charName, "Moe sorry, try to help.\r\nPlease stop mean Doc.\r\nMoe scared of monsters.");
	}
}
