/*
 * Turns a string into its UTF-8 bytes through a StreamWriter and back through a StreamReader; no
 * compression is applied either way.
 */
using System;
using System.IO;

public class modZip {

	public static byte[] CompressString(String str) {
		MemoryStream ms = new System.IO.MemoryStream();
		StreamWriter sw = new System.IO.StreamWriter(ms);
		sw.Write(str);
		sw.Flush();
		return ms.ToArray();
	}


	public static String ExpandString(byte[] buffer) {
		MemoryStream ms = new System.IO.MemoryStream(buffer);
		StreamReader sr = new System.IO.StreamReader(ms);
		return (sr.ReadToEnd());
	}
}
