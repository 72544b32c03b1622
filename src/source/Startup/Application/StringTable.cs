/*
 * Holds the program's text constants as one byte table and hands each one out through a numbered
 * getter. The static constructor runs before any getter and transforms the whole table in place.
 * On first use, a getter decodes a fixed byte range as UTF-8 and stores the result in
 * CachedStrings; after that it returns the cached slot. Getters, offsets and table must stay in
 * step: every range starts where the previous one ends, so changing one string's length shifts all
 * later offsets.
 */
namespace Strings
{
	internal class StringTable
	{
		/// <summary>
		/// Shared byte table. Once the static constructor finishes, it holds the transformed bytes
		/// that Decode slices, not the literal values written in the initializer.
		/// </summary>
		internal static byte[] EncodedBytes;
		/// <summary>
		/// One slot per getter, for indexes 0 through 46. A null slot means that string has not
		/// been decoded yet.
		/// </summary>
		internal static string[] CachedStrings;

		/// <summary>
		/// Decodes length bytes starting at offset and caches the result under index. Offset and
		/// length count bytes, not characters, so a character that takes several UTF-8 bytes uses
		/// more than one unit of length.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			string value = System.Text.Encoding.UTF8.GetString(EncodedBytes, offset, length);
			// Storing the value lets every later call of the same getter skip decoding through its
			// null-coalescing check.
			CachedStrings[index] = value;
			return value;
		}

		/// <summary>
		/// Ranges are laid end to end: string 0 covers bytes 0 to 56, so string 1 starts at 0 + 57
		/// = 57 and string 2 at 57 + 13 = 70.
		/// </summary>
		public static string GetCachedString0() { return CachedStrings[0] ?? Decode(0, 0, 57); }
		public static string GetCachedString1() { return CachedStrings[1] ?? Decode(1, 57, 13); }
		public static string GetCachedString2() { return CachedStrings[2] ?? Decode(2, 70, 20); }
		public static string GetCachedString3() { return CachedStrings[3] ?? Decode(3, 90, 26); }
		public static string GetCachedString4() { return CachedStrings[4] ?? Decode(4, 116, 15); }
		public static string GetCachedString5() { return CachedStrings[5] ?? Decode(5, 131, 4); }
		/// <summary>
		/// With length 0 this range uses no bytes, which is why getter 7 starts at the same offset,
		/// 135.
		/// </summary>
		public static string GetCachedString6() { return CachedStrings[6] ?? Decode(6, 135, 0); }
		public static string GetCachedString7() { return CachedStrings[7] ?? Decode(7, 135, 8); }
		public static string GetCachedString8() { return CachedStrings[8] ?? Decode(8, 143, 3); }
		public static string GetCachedString9() { return CachedStrings[9] ?? Decode(9, 146, 3); }
		public static string GetCachedString10() { return CachedStrings[10] ?? Decode(10, 149, 32); }
		/// <summary>
		/// The longest range runs 260 bytes from offset 181 and ends at byte 440, so getter 12
		/// starts at 181 + 260 = 441.
		/// </summary>
		public static string GetCachedString11() { return CachedStrings[11] ?? Decode(11, 181, 260); }
		public static string GetCachedString12() { return CachedStrings[12] ?? Decode(12, 441, 4); }
		public static string GetCachedString13() { return CachedStrings[13] ?? Decode(13, 445, 14); }
		public static string GetCachedString14() { return CachedStrings[14] ?? Decode(14, 459, 50); }
		public static string GetCachedString15() { return CachedStrings[15] ?? Decode(15, 509, 3); }
		public static string GetCachedString16() { return CachedStrings[16] ?? Decode(16, 512, 23); }
		public static string GetCachedString17() { return CachedStrings[17] ?? Decode(17, 535, 4); }
		public static string GetCachedString18() { return CachedStrings[18] ?? Decode(18, 539, 11); }
		public static string GetCachedString19() { return CachedStrings[19] ?? Decode(19, 550, 1); }
		public static string GetCachedString20() { return CachedStrings[20] ?? Decode(20, 551, 27); }
		public static string GetCachedString21() { return CachedStrings[21] ?? Decode(21, 578, 11); }
		public static string GetCachedString22() { return CachedStrings[22] ?? Decode(22, 589, 1); }
		public static string GetCachedString23() { return CachedStrings[23] ?? Decode(23, 590, 7); }
		public static string GetCachedString24() { return CachedStrings[24] ?? Decode(24, 597, 38); }
		public static string GetCachedString25() { return CachedStrings[25] ?? Decode(25, 635, 19); }
		public static string GetCachedString26() { return CachedStrings[26] ?? Decode(26, 654, 16); }
		public static string GetCachedString27() { return CachedStrings[27] ?? Decode(27, 670, 13); }
		public static string GetCachedString28() { return CachedStrings[28] ?? Decode(28, 683, 7); }
		public static string GetCachedString29() { return CachedStrings[29] ?? Decode(29, 690, 10); }
		public static string GetCachedString30() { return CachedStrings[30] ?? Decode(30, 700, 20); }
		public static string GetCachedString31() { return CachedStrings[31] ?? Decode(31, 720, 9); }
		public static string GetCachedString32() { return CachedStrings[32] ?? Decode(32, 729, 11); }
		public static string GetCachedString33() { return CachedStrings[33] ?? Decode(33, 740, 9); }
		public static string GetCachedString34() { return CachedStrings[34] ?? Decode(34, 749, 9); }
		public static string GetCachedString35() { return CachedStrings[35] ?? Decode(35, 758, 5); }
		public static string GetCachedString36() { return CachedStrings[36] ?? Decode(36, 763, 4); }
		public static string GetCachedString37() { return CachedStrings[37] ?? Decode(37, 767, 18); }
		public static string GetCachedString38() { return CachedStrings[38] ?? Decode(38, 785, 13); }
		public static string GetCachedString39() { return CachedStrings[39] ?? Decode(39, 798, 6); }
		public static string GetCachedString40() { return CachedStrings[40] ?? Decode(40, 804, 5); }
		public static string GetCachedString41() { return CachedStrings[41] ?? Decode(41, 809, 6); }
		public static string GetCachedString42() { return CachedStrings[42] ?? Decode(42, 815, 34); }
		public static string GetCachedString43() { return CachedStrings[43] ?? Decode(43, 849, 6); }
		public static string GetCachedString44() { return CachedStrings[44] ?? Decode(44, 855, 50); }
		public static string GetCachedString45() { return CachedStrings[45] ?? Decode(45, 905, 18); }
		/// <summary>
		/// The last range is 15 bytes from offset 923, so the table must hold at least 938 bytes.
		/// Otherwise GetString throws when this getter is first called.
		/// </summary>
		public static string GetCachedString46() { return CachedStrings[46] ?? Decode(46, 923, 15); }

		/// <summary>
		/// The runtime runs this once, before the first access to any static member, so every
		/// getter sees an allocated cache and the transformed table.
		/// </summary>
		static StringTable()
		{
			// The size of 47 matches getter indexes 0 to 46, so adding a getter means enlarging
			// this array as well.
			CachedStrings = new string[47];
			EncodedBytes = new byte[] { 253, 206, 202, 253, 193, 192, 199, 200, 208, 141, 247, 196, 238, 211, 201, 201, 238, 212, 232, 253, 248, 145, 239, 201, 211, 193, 196, 196, 198, 153, 228, 199, 229, 251, 237, 251, 250, 230, 233, 254, 172, 208, 244, 224, 244, 243, 241, 245, 200, 254, 235, 246, 235, 237, 255, 248, 225, 208, 226, 248, 226, 254, 247, 244, 134, 174, 154, 155, 129, 157, 175, 159, 139, 151, 137, 130, 135, 139, 161, 151, 136, 148, 138, 180, 155, 140, 143, 156, 149, 150, 139, 193, 139, 171, 145, 155, 173, 162, 166, 172, 146, 184, 167, 165, 182, 174, 172, 181, 169, 183, 160, 163, 244, 190, 160, 188, 165, 237, 161, 253, 240, 168, 224, 172, 244, 247, 246, 174, 27, 86, 10, 7, 94, 75, 74, 13, 15, 14, 90, 78, 73, 74, 4, 5, 23, 92, 24, 20, 82, 125, 73, 68, 18, 82, 16, 82, 94, 82, 85, 69, 42, 103, 97, 106, 107, 97, 127, 104, 34, 119, 111, 33, 116, 98, 105, 106, 108, 126, 56, 112, 106, 76, 115, 111, 96, 106, 62, 49, 65, 114, 52, 112, 4, 8, 7, 28, 0, 27, 9, 31, 7, 7, 64, 0, 70, 4, 22, 12, 14, 18, 27, 24, 18, 95, 25, 15, 0, 28, 2, 95, 86, 37, 17, 28, 36, 56, 60, 40, 34, 35, 37, 35, 37, 99, 52, 41, 35, 103, 37, 53, 42, 55, 49, 58, 63, 43, 53, 50, 60, 115, 61, 48, 47, 119, 50, 60, 210, 139, 220, 193, 199, 220, 140, 221, 208, 204, 194, 205, 195, 202, 138, 133, 243, 221, 152, 205, 214, 214, 207, 157, 194, 193, 223, 211, 218, 210, 217, 149, 249, 255, 225, 229, 226, 175, 233, 245, 235, 240, 244, 242, 170, 167, 253, 234, 239, 187, 251, 248, 240, 191, 255, 242, 252, 231, 241, 242, 226, 183, 225, 230, 202, 138, 156, 201, 157, 154, 156, 157, 141, 145, 148, 161, 143, 144, 129, 150, 149, 157, 140, 215, 157, 144, 145, 211, 255, 249, 253, 251, 179, 133, 134, 154, 184, 235, 140, 172, 186, 174, 165, 161, 177, 249, 205, 203, 235, 234, 233, 232, 247, 246, 245, 244, 243, 242, 241, 240, 255, 254, 253, 252, 251, 250, 249, 248, 7, 6, 5, 4, 3, 2, 1, 0, 15, 14, 13, 12, 11, 10, 9, 40, 48, 64, 8, 68, 51, 53, 17, 16, 31, 30, 29, 28, 27, 26, 25, 24, 39, 38, 37, 36, 35, 34, 33, 32, 47, 46, 45, 44, 43, 42, 41, 40, 55, 54, 53, 52, 51, 50, 49, 48, 63, 30, 26, 28, 28, 84, 102, 124, 30, 2, 11, 8, 2, 79, 41, 31, 16, 12, 18, 54, 3, 5, 48, 10, 21, 16, 29, 11, 80, 40, 25, 53, 6, 30, 28, 37, 25, 39, 48, 51, 100, 24, 60, 40, 60, 59, 57, 61, 108, 19, 50, 46, 54, 34, 54, 49, 51, 62, 43, 119, 12, 58, 47, 50, 39, 33, 51, 52, 37, 54, 36, 37, 236, 202, 193, 197, 203, 203, 248, 194, 229, 198, 206, 196, 212, 198, 208, 192, 234, 223, 222, 255, 215, 211, 217, 209, 221, 212, 223, 226, 211, 195, 192, 220, 228, 236, 251, 214, 184, 187, 184, 239, 227, 247, 227, 233, 171, 239, 240, 232, 246, 182, 236, 246, 179, 239, 248, 251, 191, 240, 255, 255, 224, 242, 230, 225, 143, 153, 191, 140, 166, 155, 129, 129, 182, 140, 176, 165, 160, 214, 213, 203, 203, 213, 200, 215, 206, 188, 137, 142, 134, 156, 157, 152, 140, 146, 212, 129, 162, 174, 232, 186, 171, 187, 184, 164, 172, 164, 179, 237, 230, 179, 172, 160, 180, 251, 187, 181, 183, 188, 183, 253, 157, 152, 254, 146, 185, 185, 162, 176, 88, 88, 65, 70, 64, 15, 127, 72, 86, 87, 73, 79, 65, 84, 67, 87, 85, 78, 72, 123, 81, 71, 111, 88, 70, 71, 89, 95, 81, 68, 98, 92, 111, 124, 40, 90, 107, 123, 120, 100, 108, 100, 115, 66, 110, 98, 103, 110, 127, 127, 84, 118, 105, 78, 105, 124, 126, 122, 100, 104, 91, 126, 119, 103, 5, 24, 7, 15, 26, 79, 63, 12, 12, 16, 64, 50, 3, 21, 13, 3, 25, 19, 29, 26, 21, 61, 19, 5, 64, 63, 31, 6, 86, 38, 1, 20, 38, 34, 60, 48, 9, 61, 45, 52, 49, 32, 33, 45, 35, 36, 44, 32, 57, 48, 26, 54, 38, 110, 10, 60, 62, 38, 53, 11, 57, 56, 57, 59, 223, 198, 205, 219, 199, 204, 249, 221, 230, 204, 215, 207, 234, 194, 210, 192, 214, 207, 202, 216, 221, 212, 254, 220, 192, 255, 213, 199, 211, 219, 216, 212, 232, 238, 228, 184, 212, 224, 227, 224, 184, 239, 225, 227, 227, 235, 182, 213, 222, 221, 184, 238, 247, 243, 240, 189, 240, 246, 176, 246, 243, 249, 241, 231, 139, 159, 141, 141, 206, 134, 130, 205, 133, 145, 129, 152, 149, 132, 133, 137, 159, 151, 153, 155, 155, 147, 207, 186, 151, 157, 149, 131, 151, 131, 145, 213, 166, 164, 191, 172, 188, 239, 189, 184, 163, 175, 169, 181, 191, 231, 180, 161, 188, 251, 175, 176, 170, 183, 252, 174, 191, 178, 188, 189, 179, 165, 244, 179, 67, 71, 77, 9, 93, 70, 86, 72, 12, 96, 79, 79, 80, 66, 86, 81, 105, 94, 76, 77, 87, 81, 91, 123, 93, 65, 93, 114, 89, 89, 66, 80, 120, 127, 40, 90, 107, 123, 120, 100, 108, 100 };
			// Each byte is XORed with its own position and the constant 170. Because XOR undoes
			// itself, the same step applied to plain bytes gives their stored form. The int result
			// is cast to byte, so only the low eight bits of i count: position 300 uses 300 & 255
			// = 44. The key depends on position, so inserting or removing a byte changes the key
			// of every byte after it, and the whole table has to be regenerated.
			for (int i = 0; i < EncodedBytes.Length; i++)
				EncodedBytes[i] = (byte)(EncodedBytes[i] ^ i ^ 170);
		}
	}
}
