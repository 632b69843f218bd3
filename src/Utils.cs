using UnityEngine;
 
public static class Utils {
	
	public static string[] colors = new string[] {
		"FFC0CB", //FFC0CB
		"FFB6C1", //FFB6C1
		"FF69B4", //FF69B4
		"FF1493", //FF1493
		"DB7093", //DB7093
		"C71585", //C71585
		"FFA07A", //FFA07A
		"FA8072", //FA8072
		"E9967A", //E9967A
		"F08080", //F08080
		"CD5C5C", //CD5C5C
		"DC143C", //DC143C
		"B22222", //B22222
		"8B0000", //8B0000
		"FF0000", //FF0000
		"FF4500", //FF4500
		"FF6347", //FF6347
		"FF7F50", //FF7F50
		"FF8C00", //FF8C00
		"FFA500", //FFA500
		"FFFF00", //FFFF00
		"FFFFE0", //FFFFE0
		"FFFACD", //FFFACD
		"FAFAD2", //FAFAD2
		"FFEFD5", //FFEFD5
		"FFE4B5", //FFE4B5
		"FFDAB9", //FFDAB9
		"EEE8AA", //EEE8AA
		"F0E68C", //F0E68C
		"BDB76B", //BDB76B
		"FFD700", //FFD700
		"FFF8DC", //FFF8DC
		"FFEBCD", //FFEBCD
		"FFE4C4", //FFE4C4
		"FFDEAD", //FFDEAD
		"F5DEB3", //F5DEB3
		"DEB887", //DEB887
		"D2B48C", //D2B48C
		"BC8F8F", //BC8F8F
		"F4A460", //F4A460
		"DAA520", //DAA520
		"B8860B", //B8860B
		"CD853F", //CD853F
		"D2691E", //D2691E
		"8B4513", //8B4513
		"A0522D", //A0522D
		"A52A2A", //A52A2A
		"800000", //800000
		"556B2F", //556B2F
		"808000", //808000
		"6B8E23", //6B8E23
		"9ACD32", //9ACD32
		"32CD32", //32CD32
		"00FF00", //00FF00
		"7CFC00", //7CFC00
		"7FFF00", //7FFF00
		"ADFF2F", //ADFF2F
		"00FF7F", //00FF7F
		"00FA9A", //00FA9A
		"90EE90", //90EE90
		"98FB98", //98FB98
		"8FBC8F", //8FBC8F
		"3CB371", //3CB371
		"2E8B57", //2E8B57
		"228B22", //228B22
		"008000", //008000
		"006400", //006400
		"66CDAA", //66CDAA
		"00FFFF", //00FFFF
		"00FFFF", //00FFFF
		"E0FFFF", //E0FFFF
		"AFEEEE", //AFEEEE
		"7FFFD4", //7FFFD4
		"40E0D0", //40E0D0
		"48D1CC", //48D1CC
		"00CED1", //00CED1
		"20B2AA", //20B2AA
		"5F9EA0", //5F9EA0
		"008B8B", //008B8B
		"008080", //008080
		"B0C4DE", //B0C4DE
		"B0E0E6", //B0E0E6
		"ADD8E6", //ADD8E6
		"87CEEB", //87CEEB
		"87CEFA", //87CEFA
		"00BFFF", //00BFFF
		"1E90FF", //1E90FF
		"6495ED", //6495ED
		"4682B4", //4682B4
		"4169E1", //4169E1
		"0000FF", //0000FF
		"0000CD", //0000CD
		"00008B", //00008B
		"000080", //000080
		"191970", //191970
		"E6E6FA", //E6E6FA
		"D8BFD8", //D8BFD8
		"DDA0DD", //DDA0DD
		"EE82EE", //EE82EE
		"DA70D6", //DA70D6
		"FF00FF", //FF00FF
		"FF00FF", //FF00FF
		"BA55D3", //BA55D3
		"9370DB", //9370DB
		"8A2BE2", //8A2BE2
		"9400D3", //9400D3
		"9932CC", //9932CC
		"8B008B", //8B008B
		"800080", //800080
		"4B0082", //4B0082
		"483D8B", //483D8B
		"663399", //663399
		"6A5ACD", //6A5ACD
		"7B68EE", //7B68EE
		"FFFFFF", //FFFFFF
		"FFFAFA", //FFFAFA
		"F0FFF0", //F0FFF0
		"F5FFFA", //F5FFFA
		"F0FFFF", //F0FFFF
		"F0F8FF", //F0F8FF
		"F8F8FF", //F8F8FF
		"F5F5F5", //F5F5F5
		"FFF5EE", //FFF5EE
		"F5F5DC", //F5F5DC
		"FDF5E6", //FDF5E6
		"FFFAF0", //FFFAF0
		"FFFFF0", //FFFFF0
		"FAEBD7", //FAEBD7
		"FAF0E6", //FAF0E6
		"FFF0F5", //FFF0F5
		"FFE4E1", //FFE4E1
		"DCDCDC", //DCDCDC
		"D3D3D3", //D3D3D3
		"C0C0C0", //C0C0C0
		"A9A9A9", //A9A9A9
		"808080", //808080
		"696969", //696969
		"778899", //778899
		"708090", //708090
		"2F4F4F", //2F4F4F
	};
	
	
	public static Color RandomColor()
	{
		// Integer Range excludes the max, so this is 0 or 1, an even split.
		return Random.Range(0,2)==0?RandomColor1():RandomColor2();
	}

	public static Color RandomColor1(){
		index=Random .Range(0,colors.Length);
		Debug.Log("COLOR = "+colors[index]);
		return HexToColor(colors[index]);
	}
	
	static int index;
	
	public static Color RandomColor2() {
		// About 1 in 20 calls gives white, then about 1 in 20 of the rest gives 404040.
		if (Random.Range(0,20)==10) {
			return HexToColor("FFFFFF");
		}
		if (Random.Range(0,20)==10) {
			return HexToColor("404040");
		}
		Color color = new Color(0, 0, 0,1);
		
		// Pick whether to have the other 2 colors clockwise or counter-clockwise
		bool clockwise = Random.value > 0.5f;
		
		// Pick what the value should be
		float a = Random.value;
		
		// Pick which color channel gets that value
		int r = Random.Range(0, 3);
		
		// One channel is random, one is full and one is empty. For example, r = 0 clockwise gives
		// (a, 1, 0).
		color[r] = a;
		color[(r + (clockwise ? 1 : 2)) % 3] = 1;
		color[(r + (clockwise ? 2 : 1)) % 3] = 0;
		return color;
	}
	
	static int counter = 0;
	public static Color RainbowColor(){
		// Increments before reading, so the first call returns entry 1 and entry 0 only comes
		// after wrapping.
		counter++;
		if(counter>=colors.Length){
			counter=0;
		}
		return HexToColor(colors[counter]);
	}
	
	/// <summary>
	/// Takes six hex digits with no '#'. Alpha is always 255, and short or invalid input throws.
	/// </summary>
	public static Color HexToColor(string hex){
		byte r = byte.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2,2), System.Globalization.NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4,2), System.Globalization.NumberStyles.HexNumber);
		return new Color32(r,g,b,255);
	}
	
	public static string ColorToHex(Color32 color)
	{
		// Uppercase and without alpha. For example, (255,128,0) gives "FF8000", which HexToColor
		// reads back.
		string hex = color.r.ToString("X2") + color.g.ToString("X2") + color.b.ToString("X2");
		return hex;
	}
}
