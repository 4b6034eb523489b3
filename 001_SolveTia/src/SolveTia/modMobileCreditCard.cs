/*
 * Parses magnetic card swipe text and formats card numbers for display. The Zebra and Printek
 * entry points rewrite their reader's raw text into the %B…^…^… track 1 layout and then call
 * SplitCardSwipe. SplitCardSwipe fills the name, account number, expiry and track 2 outputs, and
 * names the brand through CardTypeFromAccountNum. CreditCardAccountNameForDisplay builds a label
 * of brand plus a number with all but its trailing characters masked. CardTypeFromAccountNum,
 * SplitCardSwipe and CreditCardAccountNameForDisplay catch every exception and return whatever
 * they had computed so far.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SolveTia
{
	public sealed class modMobileCreditCard
	{
		/// <summary>
		/// Prefixes are tested top to bottom and the first match wins, which is why 4917… reports
		/// Visa Electron rather than Visa. For example, 4111111111111111 misses the Visa Electron
		/// prefixes and returns Visa. The first test reads six characters, so a number shorter than
		/// six, or null, throws at once and the catch leaves "Unknown".
		/// </summary>
		public static string CardTypeFromAccountNum(string szAccountNum)
		{
			string szResult = "Unknown";

			try
			{
				if ((szAccountNum.Substring(0, 6) == "417500") || (szAccountNum.Substring(0, 4) == "4917") || (szAccountNum.Substring(0, 4) == "4913"))
				{
					szResult = "Visa Electron";
				}
				else if (szAccountNum.Substring(0, 1) == "4")
				{
					szResult = "Visa";
				}
				else if ((szAccountNum.Substring(0, 2) == "34") || (szAccountNum.Substring(0, 2) == "37"))
				{
					szResult = "AMEX";
				}
				else if (szAccountNum.Substring(0, 3) == "DNE")
				{
					szResult = "Bankcard";
				}
				else if (szAccountNum.Substring(0, 2) == "36")
				{
					szResult = "Diners Club International";
				}
				else if (szAccountNum.Substring(0, 2) == "55")
				{
					szResult = "Diners Club";
				}
				else if ((szAccountNum.Substring(0, 4) == "6011") || (szAccountNum.Substring(0, 3) == "650"))
				{
					szResult = "Discover";
				}
				else if ((szAccountNum.Substring(0, 1) == "3") || (szAccountNum.Substring(0, 4) == "1800") || (szAccountNum.Substring(0, 4) == "2131"))
				{
					szResult = "JCB";
				}
				else if ((szAccountNum.Substring(0, 4) == "5020") || (szAccountNum.Substring(0, 1) == "6"))
				{
					szResult = "Maestro";
				}
				else if ((szAccountNum.Substring(0, 2) == "51") || (szAccountNum.Substring(0, 2) == "52") || (szAccountNum.Substring(0, 2) == "53") || (szAccountNum.Substring(0, 2) == "54") ||
					(szAccountNum.Substring(0, 2) == "55"))
				{
					szResult = "MasterCard";
				}
				else if ((szAccountNum.Substring(0, 4) == "6334") || (szAccountNum.Substring(0, 4) == "6767"))
				{
					szResult = "Solo";
				}
				else if ((szAccountNum.Substring(0, 6) == "633110") || (szAccountNum.Substring(0, 6) == "564182") || (szAccountNum.Substring(0, 4) == "4903") || (szAccountNum.Substring(0, 4) == "4905") ||
					(szAccountNum.Substring(0, 4) == "4911") || (szAccountNum.Substring(0, 4) == "4936") || (szAccountNum.Substring(0, 4) == "6333") || (szAccountNum.Substring(0, 4) == "6759"))
				{
					szResult = "Switch";
				}
				else
				{
					szResult = "Unknown";
				}

			}
			catch (Exception)
			{
				//Exception does not matter
			}
			return szResult;
		}

		public static void SplitCardSwipeZebra(string s, ref bool bValidRead, ref string szName, ref string szAccountNum, ref string szDate, ref string szCardType, ref string szTrack2Data)
		{
			// "\r\nT2:" must be replaced before the plain "\r\n" removal. Otherwise the line break
			// would vanish first and the T2 marker would no longer match.
			s = s.Replace("T1:", "%");
			s = s.Replace("\r\nT2:", "?");
			s = s.Replace("\r\n", "");
			SplitCardSwipe(s, ref bValidRead, ref szName, ref szAccountNum, ref szDate, ref szCardType, ref szTrack2Data);
		}

		public static void SplitCardSwipePrintek(string s, ref bool bValidRead, ref string szName, ref string szAccountNum, ref string szDate, ref string szCardType, ref string szTrack2Data)
		{
			// Everything up to and including the five-character "%/1/B" marker is dropped and "%B"
			// put back in its place, giving SplitCardSwipe the layout it expects. "/2/" separators
			// are then removed.
			int iIndexStart = s.IndexOf("%/1/B");
			s = "%B" + s.Substring(iIndexStart + 5);
			s = s.Replace("/2/", "");
			SplitCardSwipe(s, ref bValidRead, ref szName, ref szAccountNum, ref szDate, ref szCardType, ref szTrack2Data);
		}

		/// <summary>
		/// Expects track 1 format B: %B, the account number, ^, LAST/FIRST, ^, then a YYMM expiry.
		/// bValidRead and szTrack2Data are reset first, but szName, szAccountNum, szDate and
		/// szCardType are only written along the way. So when bValidRead ends false they may hold
		/// earlier values or a partial parse. For example, the account and card type may be set
		/// when a missing second ^ throws before the name is read.
		/// </summary>
		public static void SplitCardSwipe(string s, ref bool bValidRead, ref string szName, ref string szAccountNum, ref string szDate, ref string szCardType, ref string szTrack2Data)
		{
			bValidRead = false;
			szTrack2Data = "";

			string szFirstName = "";
			string szLastName = "";

			try
			{
				if (s.StartsWith("%B"))
				{
					string[] szArrIn = s.Split('^');
					// Track 2 is taken as the last space-separated token. With no space in the
					// input it stays "".
					string[] szArrTrack2 = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

					//get track data 2
					if (szArrTrack2.Length > 1)
					{
						szTrack2Data = szArrTrack2[szArrTrack2.Length - 1];
						// The ; and ? sentinels are added only when missing, so a token 4111=2512
						// becomes ;4111=2512?.
						if (szTrack2Data.Substring(0, 1) != ";")
						{
							szTrack2Data = ";" + szTrack2Data;
						}
						if (szTrack2Data.Substring(szTrack2Data.Length - 1, 1) != "?")
						{
							szTrack2Data = szTrack2Data + "?";
						}
					}
					//end of track data 2

					if (szArrIn.Length != 0)
					{
						// Spaces inside the account number are removed, so "%B4111 1111" gives
						// 41111111.
						szAccountNum = szArrIn[0].Replace("%B", "").Replace(" ", "").Trim();
						szCardType = CardTypeFromAccountNum(szAccountNum);

						// The name field is LAST/FIRST, so "SMITH/JOHN " becomes "JOHN SMITH". A
						// name with no slash is used as it stands.
						string[] szArrName = szArrIn[1].Split('/');
						if (szArrName.Length != 0)
						{
							szLastName = szArrName[0].Trim();
							if (szArrName.Length > 1)
							{
								szFirstName = szArrName[1].Trim();
							}
							szName = (szFirstName + " " + szLastName).Trim();
						}
						// The expiry is read as YYMM and rewritten as MM/YY, so 2512 becomes
						// 12/25. Fewer than four characters throws and leaves bValidRead false.
						szDate = szArrIn[2].Substring(0, 4);
						szDate = szDate.Substring(2, 2) + "/" + szDate.Substring(0, 2);
						bValidRead = true;
						// Both checks run after bValidRead is set true and can clear it. A read is
						// valid only when the account number is all digits and at most 23
						// characters.
						if (IsNumeric(szAccountNum) == false)
						{
							bValidRead = false;
						}

						if (szAccountNum.Length > 23)
						{
							bValidRead = false;
						}
					}
				}
			}
			catch (Exception)
			{
				//do nothing exception doesn't matter
			}
		}

		private static bool IsNumeric(string s)
		{
			// Needs at least one character, all digits, so an empty string fails.
			return new Regex(@"^\d+$").Match(s).Success;
		}

		/// <summary>
		/// The result is the card type, a space, then the masked number. For example, Visa with
		/// 4111-1111-1111-1111 gives Visa XXXX-XXXX-XXXX-1111.
		/// </summary>
		public static string CreditCardAccountNameForDisplay(string szCardType, string szAccountNum)
		{
			string szResult = szCardType;
			string szMasked = szAccountNum;


			try
			{

				//always shows the last 4

				int iMaskTo = szMasked.LastIndexOf("-");
				// Without a dash, indexes 0 through Length-5 are masked, leaving four characters:
				// 16 digits give iMaskTo 11, so twelve Xs then 1111. Five characters or fewer give
				// iMaskTo 0 or less and stay unmasked.
				if (iMaskTo < 0)
				{
					iMaskTo = szMasked.Length - 5;
				}
				if (iMaskTo > 0)
				{
					for (int ii = 0; ii <= iMaskTo; ++ii)
					{
						// Dashes stay in place, and each other character is swapped for X by
						// Remove then Insert. The length never changes, so the loop bound stays
						// valid.
						if (szMasked[ii] != '-')
						{
							szMasked = szMasked.Remove(ii, 1);
							szMasked = szMasked.Insert(ii, "X");
						}
					}
				}
			}
			catch (Exception)
			{
				//no error display needed.
			}
			// If szAccountNum is null the masking throws and is skipped, so the result is the card
			// type followed by a trailing space.
			szResult = szResult + " " + szMasked;
			return szResult;
		}
	}
}
