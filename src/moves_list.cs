/*
 * Fills a UI Text with one fighter's move list when the object starts. The fighter comes from a
 * static name for each player, and the wording comes from the shared mobile flag. Desktop text
 * labels buttons P1, P2, K1, K2 and Throw. Mobile text gives the same sequences as 1, 2, 3, 4 and
 * S, so Bones' K1 - K2 - P2 becomes 3 - 4 - 2. The text is built only once, in Start, so the
 * static name must be set before this object starts, and later changes to it are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each instance serves one side: IsPlayer1 picks which static name it reads, so two instances with
/// opposite flags can show both players' lists at once.
/// </summary>
public class moves_list : MonoBehaviour {
	/// <summary>
	/// Compared by exact, case-sensitive string equality against the seven fighter names below. Any
	/// other value, including null, matches no block and leaves the Text as it was.
	/// </summary>
	public static string Player1NameMoves;
	/// <summary>
	/// Read only by instances whose IsPlayer1 is false; otherwise it is handled just like the first
	/// player's name.
	/// </summary>
	public static string Player2NameMoves;
	
	/// <summary>
	/// Target label whose text is replaced wholesale; it must be assigned in the inspector, or the
	/// first matching block throws when it writes to it.
	/// </summary>
	public Text NameComponent;
	/// <summary>
	/// Chooses the player slot; only blocks whose IsPlayer1 test matches this value can run.
	/// </summary>
	public bool IsPlayer1; 
	
	// Use this for initialization
	void Start () {
		
		// Desktop branch. The flag is a static bool, which defaults to false, so this branch runs
		// unless something has set it to true.
		if(persistent_data.publicFlagIsMobile == false)
		{
		
		// The ifs are not chained with else, so every test runs, but the names are distinct, so at
		// most one block writes the text.
		if(IsPlayer1 == true && Player1NameMoves == "Bones"){
			// Layout used by most blocks: name, blank line, Combos header, one combo per line,
			// blank line, Specials header, then each special with its input followed by its meter
			// variant ending in Throw.
			NameComponent.text = "Bones" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - K2 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Skull Toss - D - B - K1"
								+ "\n"
								+ "Skull Toss Meter - D - B - Throw"
								+ "\n"
								+ "Sky Skull - B - F - K2"
								+ "\n"
								+ "Sky Skull Meter - B - F - Throw";	
		}
		
		// Bride of Dracula lists only two combos, and the second ends without a Special finisher.
		if(IsPlayer1 == true && Player1NameMoves == "Bride of Dracula"){
			NameComponent.text = "Bride of Dracula" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Bat Wings - D - B - K1"
								+ "\n"
								+ "Bat Wings Meter - D - B - Throw"
								+ "\n"
								+ "Vampyre Strength - D - F - K2"
								+ "\n"
								+ "Vampyre Strength Meter - D - F - Throw";	
		}	
		
		// Both Headless Horseman specials are entered with P buttons, where Bones uses kicks.
		if(IsPlayer1 == true && Player1NameMoves == "Headless Horseman"){
			NameComponent.text = "Headless Horseman" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - K2 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Head Toss - B - F - P1"
								+ "\n"
								+ "Head Toss Meter - B - F - Throw"
								+ "\n"
								+ "Head Fly - D - F - P2"
								+ "\n"
								+ "Head Fly Meter - D - F - Throw";	
		}	
		
		// Ichabod Crane's third combo opens with P1 before the kicks, unlike the K1 - K2 - P2
		// pattern of Bones and the Headless Horseman.
		if(IsPlayer1 == true && Player1NameMoves == "Ichabod Crane"){
			NameComponent.text = "Ichabod Crane" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "P1 - K1 - K2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Flaming Torch - B - F - P1"
								+ "\n"
								+ "Flaming Torch Meter - B - F - Throw"
								+ "\n"
								+ "High Fire - D - F - P2"
								+ "\n"
								+ "High Fire Meter - D - F - Throw";	
		}	
		
		// Shorter list: two combos and a single special with its meter version, and the text ends
		// in a trailing newline.
		if(IsPlayer1 == true && Player1NameMoves == "Invisible Man"){
			NameComponent.text = "Invisible Man"
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - P2 - Special"
								+ "\n"
								+ "Specials"
								+ "\n"
								+ "Secret Vial - D - F - P1"
								+ "\n"
								+ "Secret Vial Meter - D - F - Throw"
								+ "\n";	
		}	
		
		// Living Dead's kick combos start with K2 then K1, the reverse of the other fighters.
		if(IsPlayer1 == true && Player1NameMoves == "Living Dead"){
			NameComponent.text = "Living Dead" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K2 - K1 - Special"
								+ "\n"
								+ "K2 - K1 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Undead Ooze - D - F - P1"
								+ "\n"
								+ "Undead Ooze Meter - D - F - Throw"
								+ "\n"
								+ "Zombie Bite - B - F - P2"
								+ "\n"
								+ "Zombie Bite Meter - B - F - Throw";	
		}	
		

		
		// Nosferatu's second special is entered F - B, the reverse of Creeping Shadow's B - F.
		if(IsPlayer1 == true && Player1NameMoves == "Nosferatu"){
			NameComponent.text = "Nosferatu" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - P1 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Creeping Shadow - B - F - P1"
								+ "\n"
								+ "Creeping Shadow Meter - B - F - Throw"
								+ "\n"
								+ "Hypnotrance - F - B - P2"
								+ "\n"
								+ "Hypnotrance - F - B - Throw";	
		}	
		
		
		// P2 START
		
		if(IsPlayer1 == false && Player2NameMoves == "Bones"){
			// Second-player desktop blocks repeat the first-player text exactly; only the
			// IsPlayer1 test and the static name read differ, so an edit to one fighter's list
			// must be made in both copies.
			NameComponent.text = "Bones" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - K2 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Skull Toss - D - B - K1"
								+ "\n"
								+ "Skull Toss Meter - D - B - Throw"
								+ "\n"
								+ "Sky Skull - B - F - K2"
								+ "\n"
								+ "Sky Skull Meter - B - F - Throw";	
		}
		
		if(IsPlayer1 == false && Player2NameMoves == "Bride of Dracula"){
			NameComponent.text = "Bride of Dracula" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Bat Wings - D - B - K1"
								+ "\n"
								+ "Bat Wings Meter - D - B - Throw"
								+ "\n"
								+ "Vampyre Strength - D - F - K2"
								+ "\n"
								+ "Vampyre Strength Meter - D - F - Throw";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Headless Horseman"){
			NameComponent.text = "Headless Horseman" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - K2 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Head Toss - B - F - P1"
								+ "\n"
								+ "Head Toss Meter - B - F - Throw"
								+ "\n"
								+ "Head Fly - D - F - P2"
								+ "\n"
								+ "Head Fly Meter - D - F - Throw";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Ichabod Crane"){
			NameComponent.text = "Ichabod Crane" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "P1 - K1 - K2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Flaming Torch - B - F - P1"
								+ "\n"
								+ "Flaming Torch Meter - B - F - Throw"
								+ "\n"
								+ "High Fire - D - F - P2"
								+ "\n"
								+ "High Fire Meter - D - F - Throw";	
		}	
		
		// Second-player Invisible Man uses the same shortened list as the first player's.
		if(IsPlayer1 == false && Player2NameMoves == "Invisible Man"){
			NameComponent.text = "Invisible Man"
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - P2 - Special"
								+ "\n"
								+ "Specials"
								+ "\n"
								+ "Secret Vial - D - F - P1"
								+ "\n"
								+ "Secret Vial Meter - D - F - Throw"
								+ "\n";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Living Dead"){
			NameComponent.text = "Living Dead" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K2 - K1 - Special"
								+ "\n"
								+ "K2 - K1 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Undead Ooze - D - F - P1"
								+ "\n"
								+ "Undead Ooze Meter - D - F - Throw"
								+ "\n"
								+ "Zombie Bite - B - F - P2"
								+ "\n"
								+ "Zombie Bite Meter - B - F - Throw";	
		}	
		

		
		if(IsPlayer1 == false && Player2NameMoves == "Nosferatu"){
			NameComponent.text = "Nosferatu" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "P1 - P2 - Special"
								+ "\n"
								+ "K1 - K2 - Special"
								+ "\n"
								+ "K1 - P1 - P2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Creeping Shadow - B - F - P1"
								+ "\n"
								+ "Creeping Shadow Meter - B - F - Throw"
								+ "\n"
								+ "Hypnotrance - F - B - P2"
								+ "\n"
								+ "Hypnotrance - F - B - Throw";	
		}	
		
		}
		
		
		
				// Mobile branch. It tests the flag again rather than using else, but nothing in
				// the desktop branch changes the flag, so exactly one of the two branches runs.
				if(persistent_data.publicFlagIsMobile == true)
		{
		
		// Mobile text keeps the desktop layout but swaps labels: P1 to 1, P2 to 2, K1 to 3, K2 to
		// 4 and Throw to S.
		if(IsPlayer1 == true && Player1NameMoves == "Bones"){
			// Worked example: desktop Skull Toss D - B - K1 reads D - B - 3 here, and its meter
			// version D - B - Throw reads D - B - S.
			NameComponent.text = "Bones" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 4 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Skull Toss - D - B - 3"
								+ "\n"
								+ "Skull Toss Meter - D - B - S"
								+ "\n"
								+ "Sky Skull - B - F - 4"
								+ "\n"
								+ "Sky Skull Meter - B - F - S";	
		}
		
		// Bride of Dracula's K1 - K2 combo becomes 3 - 4, still without a Special finisher.
		if(IsPlayer1 == true && Player1NameMoves == "Bride of Dracula"){
			NameComponent.text = "Bride of Dracula" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Bat Wings - D - B - 3"
								+ "\n"
								+ "Bat Wings Meter - D - B - S"
								+ "\n"
								+ "Vampyre Strength - D - F - 4"
								+ "\n"
								+ "Vampyre Strength Meter - D - F - S";	
		}	
		
		// Headless Horseman's P-button specials map to 1 and 2, so Head Toss B - F - P1 becomes B
		// - F - 1.
		if(IsPlayer1 == true && Player1NameMoves == "Headless Horseman"){
			NameComponent.text = "Headless Horseman" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 4 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Head Toss - B - F - 1"
								+ "\n"
								+ "Head Toss Meter - B - F - S"
								+ "\n"
								+ "Head Fly - D - F - 2"
								+ "\n"
								+ "Head Fly Meter - D - F - S";	
		}	
		
		// Ichabod Crane's P1 - K1 - K2 combo becomes 1 - 3 - 4 under the label mapping.
		if(IsPlayer1 == true && Player1NameMoves == "Ichabod Crane"){
			NameComponent.text = "Ichabod Crane" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "1 - 3 - 4 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Flaming Torch - B - F - 1"
								+ "\n"
								+ "Flaming Torch Meter - B - F - S"
								+ "\n"
								+ "High Fire - D - F - 2"
								+ "\n"
								+ "High Fire Meter - D - F - S";
		}	
		
		// Invisible Man's K1 - P2 combo becomes 3 - 2; the rest mirrors the desktop text, trailing
		// newline included.
		if(IsPlayer1 == true && Player1NameMoves == "Invisible Man"){
			NameComponent.text = "Invisible Man"
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 2 - Special"
								+ "\n"
								+ "Specials"
								+ "\n"
								+ "Secret Vial - D - F - 1"
								+ "\n"
								+ "Secret Vial Meter - D - F - S"
								+ "\n";	
		}	
		
		// Living Dead's reversed kick order survives the mapping as 4 - 3.
		if(IsPlayer1 == true && Player1NameMoves == "Living Dead"){
			NameComponent.text = "Living Dead" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "4 - 3 - Special"
								+ "\n"
								+ "4 - 3 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Undead Ooze - D - F - 1"
								+ "\n"
								+ "Undead Ooze Meter - D - F - S"
								+ "\n"
								+ "Zombie Bite - B - F - 2"
								+ "\n"
								+ "Zombie Bite Meter - B - F - S";
		}	
		

		
		// Nosferatu's K1 - P1 - P2 combo becomes 3 - 1 - 2.
		if(IsPlayer1 == true && Player1NameMoves == "Nosferatu"){
			NameComponent.text = "Nosferatu" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 1 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Creeping Shadow - B - F - 1"
								+ "\n"
								+ "Creeping Shadow Meter - B - F - S"
								+ "\n"
								+ "Hypnotrance - F - B - 2"
								+ "\n"
								+ "Hypnotrance - F - B - S";	
		}	
		
		
		
		// P2 START
		
		if(IsPlayer1 == false && Player2NameMoves == "Bones"){
			// Second-player mobile copies; like the desktop pairs, each must stay in step with its
			// first-player twin.
			NameComponent.text = "Bones" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 4 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Skull Toss - D - B - 3"
								+ "\n"
								+ "Skull Toss Meter - D - B - S"
								+ "\n"
								+ "Sky Skull - B - F - 4"
								+ "\n"
								+ "Sky Skull Meter - B - F - S";
		}
		
		if(IsPlayer1 == false && Player2NameMoves == "Bride of Dracula"){
			NameComponent.text = "Bride of Dracula" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Bat Wings - D - B - 3"
								+ "\n"
								+ "Bat Wings Meter - D - B - S"
								+ "\n"
								+ "Vampyre Strength - D - F - 4"
								+ "\n"
								+ "Vampyre Strength Meter - D - F - S";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Headless Horseman"){
			NameComponent.text = "Headless Horseman" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 4 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Head Toss - B - F - 1"
								+ "\n"
								+ "Head Toss Meter - B - F - S"
								+ "\n"
								+ "Head Fly - D - F - 2"
								+ "\n"
								+ "Head Fly Meter - D - F - S";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Ichabod Crane"){
			NameComponent.text = "Ichabod Crane" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "1 - 3 - 4 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Flaming Torch - B - F - 1"
								+ "\n"
								+ "Flaming Torch Meter - B - F - S"
								+ "\n"
								+ "High Fire - D - F - 2"
								+ "\n"
								+ "High Fire Meter - D - F - S";
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Invisible Man"){
			NameComponent.text = "Invisible Man"
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 2 - Special"
								+ "\n"
								+ "Specials"
								+ "\n"
								+ "Secret Vial - D - F - 1"
								+ "\n"
								+ "Secret Vial Meter - D - F - S"
								+ "\n";	
		}	
		
		if(IsPlayer1 == false && Player2NameMoves == "Living Dead"){
			NameComponent.text = "Living Dead" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "4 - 3 - Special"
								+ "\n"
								+ "4 - 3 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Undead Ooze - D - F - 1"
								+ "\n"
								+ "Undead Ooze Meter - D - F - S"
								+ "\n"
								+ "Zombie Bite - B - F - 2"
								+ "\n"
								+ "Zombie Bite Meter - B - F - S";	
		}	
		

		
		// Last candidate; if no block has matched by here, the Text keeps whatever it held before
		// Start.
		if(IsPlayer1 == false && Player2NameMoves == "Nosferatu"){
			NameComponent.text = "Nosferatu" 
								+ "\n\n"
								+ "Combos"
								+ "\n"
								+ "1 - 2 - Special"
								+ "\n"
								+ "3 - 4 - Special"
								+ "\n"
								+ "3 - 1 - 2 - Special"
								+ "\n\n"
								+ "Specials"
								+ "\n"
								+ "Creeping Shadow - B - F - 1"
								+ "\n"
								+ "Creeping Shadow Meter - B - F - S"
								+ "\n"
								+ "Hypnotrance - F - B - 2"
								+ "\n"
								+ "Hypnotrance - F - B - S";
		}
		
		}
		
		
	}
}
