/*
 * Reads LINQ to XML elements as strings, doubles, ints and bools, and builds XML element text by
 * hand. Each reader turns a null element, an empty value or any conversion error into "", 0 or
 * false. Callers therefore never see an exception, but they cannot tell a missing element from a
 * real zero. XMLItem wraps a value in start and end tags and escapes it through XMLEncode when
 * asked.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SolveTia
{
	public static class clsXML
	{
		public static string XElementToString(System.Xml.Linq.XElement objElement)
		{
			try
			{
				return (objElement == null ? "" : objElement.Value.ToString());
			}
			catch
			{
				return "";
			}
		}

		public static double XElementToDouble(System.Xml.Linq.XElement objElement)
		{
			try
			{
				string szResult = XElementToString(objElement);
				if (String.IsNullOrEmpty(szResult)) return 0;

				// Invariant culture means "1.5" parses as 1.5 whatever the device's locale is.
				return Convert.ToDouble(szResult, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}
		}

		public static int XElementToInteger(System.Xml.Linq.XElement objElement)
		{
			try
			{
				string szResult = XElementToString(objElement);
				if (String.IsNullOrEmpty(szResult)) return 0;

				// Convert.ToInt32 takes whole numbers only, so "1.5" or a value beyond the Int32
				// range lands in the catch and returns 0.
				return Convert.ToInt32(szResult);
			}
			catch
			{
				return 0;
			}
		}

		public static bool XElementToBoolean(System.Xml.Linq.XElement objElement)
		{
			try
			{
				string szResult = (objElement == null ? "false" : objElement.Value.ToString().ToLower());

				// "-1" counts as true. Lowercasing turns "TRUE" into "true". Any text
				// Convert.ToBoolean rejects, such as "1" or "yes", falls to the catch and returns
				// false.
				if (szResult == "-1")
					szResult = "true";
				if (String.IsNullOrEmpty(szResult) || (szResult == "false")) return false;
				return Convert.ToBoolean(szResult);
			}
			catch
			{
				return false;
			}
		}

		public static string XMLEncode(string xml)
		{
			// The ampersand is replaced first. Otherwise the & inside later entities would be
			// escaped again, turning < into &amp;lt;. The input must not be null.
			return xml
				.Replace("&", "&amp;")
				.Replace("<", "&lt;")
				.Replace(">", "&gt;")
				.Replace("\"", "&quot;")
				.Replace("'", "&apos;");
		}

		public static string XMLItem(string szName, string szValue, string szAttributes, bool AllowEmpty, bool EncodeXml)
		{
			StringBuilder sb = new StringBuilder();

			// A value of "0" counts as empty. XMLItem("Qty", "0", "", true, true) yields <Qty />,
			// and with AllowEmpty false it yields "".
			if (!String.IsNullOrEmpty(szValue) & szValue != "0")
			{
				sb.Append("<");
				sb.Append(szName);

				// Attributes are copied raw and never encoded. For example, id="1" with value A&B
				// and EncodeXml true gives <Item id="1">A&amp;B</Item>.
				if (!String.IsNullOrEmpty(szAttributes))
				{
					sb.Append(" ");
					sb.Append(szAttributes);
				}

				sb.Append(">");
				if (EncodeXml)
					sb.Append(XMLEncode(szValue));
				else
					sb.Append(szValue);
				sb.Append("</");
				sb.Append(szName);
				sb.Append(">");

				return sb.ToString();
			}
			else
			{
				if (AllowEmpty)
				{
					sb.Append("<");
					sb.Append(szName);
					sb.Append(" />");
					return sb.ToString();
				}
				else
				{
					return "";
				}
			}
		}
	}

}
