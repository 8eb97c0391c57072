/*
 * Encodes persistent_data.StringIp in place at start, the string hostCodeDisplay shows, by turning
 * each dot into x and each digit 0 to 9 into a to j.
 */
using UnityEngine;

public class networkIpCode : MonoBehaviour {

	string ReplacePeriod = "x";
	string Replace0 = "a";
	string Replace1 = "b";
	string Replace2 = "c";
	string Replace3 = "d";
	string Replace4 = "e";
	string Replace5 = "f";
	string Replace6 = "g";
	string Replace7 = "h";
	string Replace8 = "i";
	string Replace9 = "j";

	// Use this for initialization
	void Start () {
		// The dot goes first and every replacement is a letter, so no later step changes an
		// earlier result: 10.7 becomes baxh. Running it again leaves the string as it is.
		persistent_data.StringIp = persistent_data.StringIp.Replace(".", ReplacePeriod);
		persistent_data.StringIp = persistent_data.StringIp.Replace("0", Replace0);
		persistent_data.StringIp = persistent_data.StringIp.Replace("1", Replace1);
		persistent_data.StringIp = persistent_data.StringIp.Replace("2", Replace2);
		persistent_data.StringIp = persistent_data.StringIp.Replace("3", Replace3);
		persistent_data.StringIp = persistent_data.StringIp.Replace("4", Replace4);
		persistent_data.StringIp = persistent_data.StringIp.Replace("5", Replace5);
		persistent_data.StringIp = persistent_data.StringIp.Replace("6", Replace6);
		persistent_data.StringIp = persistent_data.StringIp.Replace("7", Replace7);
		persistent_data.StringIp = persistent_data.StringIp.Replace("8", Replace8);
		persistent_data.StringIp = persistent_data.StringIp.Replace("9", Replace9);
		print("Updated stringIp == " + persistent_data.StringIp);
	}
}
