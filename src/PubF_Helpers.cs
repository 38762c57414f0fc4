/*
 * Static helpers shared across the game through the partial PubF class. Basic-style 1-based string
 * functions (Left, Mid, inStr, Val) underpin the reply parsers getData and getData2, the two text
 * encodings, the date and timer formatting and the input validators. The two encodings are hex
 * UTF-8 behind a gUTF8 marker and keyed XOR hex behind gEnc, with keys from getEncodeRndNo. Rnd
 * draws from the digit string gRndSeed once it holds at least 100 characters, rotating it on each
 * call, so every Rnd-based generator consumes that shared seed. The rest scales design coordinates
 * to the screen, builds and caches textures, and derives the in-game calendar, timers and ability
 * grades from static state.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
using UnityScript.Lang;
using Boo.Lang;
using UnityScript;
using Array = UnityScript.Lang.Array;

public partial class PubF : MonoBehaviour
{
    /// <summary>
    /// Maps a key number to its key string for XorKey; only 1 to 50 have an entry, and any other
    /// number returns an empty string. EncodeStr clamps the numbers it draws to this range, and
    /// DecodeStr rejects numbers outside it before calling here.
    /// </summary>
    public static string getEncodeRndNo(int lRndNo) {
		string lRndStr = string.Empty;
		if (lRndNo == 1) {
			lRndStr = "ENCODE_KEY_01_PLACEHOLDER";
		}
		else {
			if (lRndNo == 2) {
				lRndStr = "ENCODE_KEY_02_PLACEHOLDER";
			}
			else {
				if (lRndNo == 3) {
					lRndStr = "ENCODE_KEY_03_PLACEHOLDER";
				}
				else {
					if (lRndNo == 4) {
						lRndStr = "ENCODE_KEY_04_PLACEHOLDER";
					}
					else {
						if (lRndNo == 5) {
							lRndStr = "ENCODE_KEY_05_PLACEHOLDER";
						}
						else {
							if (lRndNo == 6) {
								lRndStr = "ENCODE_KEY_06_PLACEHOLDER";
							}
							else {
								if (lRndNo == 7) {
									lRndStr = "ENCODE_KEY_07_PLACEHOLDER";
								}
								else {
									if (lRndNo == 8) {
										lRndStr = "ENCODE_KEY_08_PLACEHOLDER";
									}
									else {
										if (lRndNo == 9) {
											lRndStr = "ENCODE_KEY_09_PLACEHOLDER";
										}
										else {
											if (lRndNo == 10) {
												lRndStr = "ENCODE_KEY_10_PLACEHOLDER";
											}
											else {
												if (lRndNo == 11) {
													lRndStr = "ENCODE_KEY_11_PLACEHOLDER";
												}
												else {
													if (lRndNo == 12) {
														lRndStr = "ENCODE_KEY_12_PLACEHOLDER";
													}
													else {
														if (lRndNo == 13) {
															lRndStr = "ENCODE_KEY_13_PLACEHOLDER";
														}
														else {
															if (lRndNo == 14) {
																lRndStr = "ENCODE_KEY_14_PLACEHOLDER";
															}
															else {
																if (lRndNo == 15) {
																	lRndStr = "ENCODE_KEY_15_PLACEHOLDER";
																}
																else {
																	if (lRndNo == 16) {
																		lRndStr = "ENCODE_KEY_16_PLACEHOLDER";
																	}
																	else {
																		if (lRndNo == 17) {
																			lRndStr = "ENCODE_KEY_17_PLACEHOLDER";
																		}
																		else {
																			if (lRndNo == 18) {
																				lRndStr = "ENCODE_KEY_18_PLACEHOLDER";
																			}
																			else {
																				if (lRndNo == 19) {
																					lRndStr = "ENCODE_KEY_19_PLACEHOLDER";
																				}
																				else {
																					if (lRndNo == 20) {
																						lRndStr = "ENCODE_KEY_20_PLACEHOLDER";
																					}
																					else {
																						if (lRndNo == 21) {
																							lRndStr = "ENCODE_KEY_21_PLACEHOLDER";
																						}
																						else {
																							if (lRndNo == 22) {
																								lRndStr = "ENCODE_KEY_22_PLACEHOLDER";
																							}
																							else {
																								if (lRndNo == 23) {
																									lRndStr = "ENCODE_KEY_23_PLACEHOLDER";
																								}
																								else {
																									if (lRndNo == 24) {
																										lRndStr = "ENCODE_KEY_24_PLACEHOLDER";
																									}
																									else {
																										if (lRndNo == 25) {
																											lRndStr = "ENCODE_KEY_25_PLACEHOLDER";
																										}
																										else {
																											if (lRndNo == 26) {
																												lRndStr = "ENCODE_KEY_26_PLACEHOLDER";
																											}
																											else {
																												if (lRndNo == 27) {
																													lRndStr = "ENCODE_KEY_27_PLACEHOLDER";
																												}
																												else {
																													if (lRndNo == 28) {
																														lRndStr = "ENCODE_KEY_28_PLACEHOLDER";
																													}
																													else {
																														if (lRndNo == 29) {
																															lRndStr = "ENCODE_KEY_29_PLACEHOLDER";
																														}
																														else {
																															if (lRndNo == 30) {
																																lRndStr = "ENCODE_KEY_30_PLACEHOLDER";
																															}
																															else {
																																if (lRndNo == 31) {
																																	lRndStr = "ENCODE_KEY_31_PLACEHOLDER";
																																}
																																else {
																																	if (lRndNo == 32) {
																																		lRndStr = "ENCODE_KEY_32_PLACEHOLDER";
																																	}
																																	else {
																																		if (lRndNo == 33) {
																																			lRndStr = "ENCODE_KEY_33_PLACEHOLDER";
																																		}
																																		else {
																																			if (lRndNo == 34) {
																																				lRndStr = "ENCODE_KEY_34_PLACEHOLDER";
																																			}
																																			else {
																																				if (lRndNo == 35) {
																																					lRndStr = "ENCODE_KEY_35_PLACEHOLDER";
																																				}
																																				else {
																																					if (lRndNo == 36) {
																																						lRndStr = "ENCODE_KEY_36_PLACEHOLDER";
																																					}
																																					else {
																																						if (lRndNo == 37) {
																																							lRndStr = "ENCODE_KEY_37_PLACEHOLDER";
																																						}
																																						else {
																																							if (lRndNo == 38) {
																																								lRndStr = "ENCODE_KEY_38_PLACEHOLDER";
																																							}
																																							else {
																																								if (lRndNo == 39) {
																																									lRndStr = "ENCODE_KEY_39_PLACEHOLDER";
																																								}
																																								else {
																																									if (lRndNo == 40) {
																																										lRndStr = "ENCODE_KEY_40_PLACEHOLDER";
																																									}
																																									else {
																																										if (lRndNo == 41) {
																																											lRndStr = "ENCODE_KEY_41_PLACEHOLDER";
																																										}
																																										else {
																																											if (lRndNo == 42) {
																																												lRndStr = "ENCODE_KEY_42_PLACEHOLDER";
																																											}
																																											else {
																																												if (lRndNo == 43) {
																																													lRndStr = "ENCODE_KEY_43_PLACEHOLDER";
																																												}
																																												else {
																																													if (lRndNo == 44) {
																																														lRndStr = "ENCODE_KEY_44_PLACEHOLDER";
																																													}
																																													else {
																																														if (lRndNo == 45) {
																																															lRndStr = "ENCODE_KEY_45_PLACEHOLDER";
																																														}
																																														else {
																																															if (lRndNo == 46) {
																																																lRndStr = "ENCODE_KEY_46_PLACEHOLDER";
																																															}
																																															else {
																																																if (lRndNo == 47) {
																																																	lRndStr = "ENCODE_KEY_47_PLACEHOLDER";
																																																}
																																																else {
																																																	if (lRndNo == 48) {
																																																		lRndStr = "ENCODE_KEY_48_PLACEHOLDER";
																																																	}
																																																	else {
																																																		if (lRndNo == 49) {
																																																			lRndStr = "ENCODE_KEY_49_PLACEHOLDER";
																																																		}
																																																		else {
																																																			if (lRndNo == 50) {
																																																				lRndStr = "ENCODE_KEY_50_PLACEHOLDER";
																																																			}
																																																		}
																																																	}
																																																}
																																															}
																																														}
																																													}
																																												}
																																											}
																																										}
																																									}
																																								}
																																							}
																																						}
																																					}
																																				}
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return lRndStr;
	}
	
	/// <summary>
	/// Converts a rectangle in design coordinates to screen pixels by passing its corner and size
	/// through ALeft, ATop, AWidth and AHeight.
	/// </summary>
	public static Rect ARect(Rect lRect) {
		return new Rect(PubF.ALeft(lRect.xMin), PubF.ATop(lRect.yMin), PubF.AWidth(lRect.width), PubF.AHeight(lRect.height));
	}
	
	/// <summary>
	/// Same conversion for a rectangle given as four integers.
	/// </summary>
	public static Rect ARect(int lLeft, int lTop, int lWidth, int lHeight) {
		return new Rect(PubF.ALeft(lLeft), PubF.ATop(lTop), PubF.AWidth(lWidth), PubF.AHeight(lHeight));
	}
	
	// A position or size of the 1280x720 design screen on the device's screen.
	public static float ALeft(float lLeft) {
		// Screen.width is read on every call, so results follow a resolution change; the product
		// is formed before dividing, in float.
		return lLeft * Screen.width / gScreenWidth;
	}
	
	public static float ATop(float lTop) {
		return lTop * Screen.height / gScreenHeight;
	}
	
	/// <summary>
	/// Widths use the same horizontal factor as ALeft and heights the same vertical factor as ATop,
	/// so a scaled rectangle's right edge equals ALeft of its design right edge.
	/// </summary>
	public static float AWidth(float lWidth) {
		return lWidth * Screen.width / gScreenWidth;
	}
	
	public static float AHeight(float lHeight) {
		return lHeight * Screen.height / gScreenHeight;
	}
	
	/// <summary>
	/// Turns 1 to 12 into an English three-letter month name; any other number, including 0 and 13,
	/// gives an empty string.
	/// </summary>
	public static string getMonthStr(int lMonth) {
		string lStr = string.Empty;
		if (lMonth == 1) {
			lStr = "Jan";
		}
		else {
			if (lMonth == 2) {
				lStr = "Feb";
			}
			else {
				if (lMonth == 3) {
					lStr = "Mar";
				}
				else {
					if (lMonth == 4) {
						lStr = "Apr";
					}
					else {
						if (lMonth == 5) {
							lStr = "May";
						}
						else {
							if (lMonth == 6) {
								lStr = "Jun";
							}
							else {
								if (lMonth == 7) {
									lStr = "Jul";
								}
								else {
									if (lMonth == 8) {
										lStr = "Aug";
									}
									else {
										if (lMonth == 9) {
											lStr = "Sep";
										}
										else {
											if (lMonth == 10) {
												lStr = "Oct";
											}
											else {
												if (lMonth == 11) {
													lStr = "Nov";
												}
												else {
													if (lMonth == 12) {
														lStr = "Dec";
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return lStr;
	}
	
	/// <summary>
	/// Rounds down toward negative infinity after unboxing to float, so Int(2.7) is 2 and Int(-2.5)
	/// is -3, unlike Val, which truncates toward zero.
	/// </summary>
	public static float Int(object lValue) {
		return Mathf.Floor(RuntimeServices.UnboxSingle(lValue));
	}
	
	// ---- String helpers (1-based like the Basic functions they are named after) ----
	public static string CStr(object lValue) {
		if (lValue == null) {
			return string.Empty;
		}
		// Formattable values such as numbers use the invariant culture, so 1.5f becomes "1.5" with
		// a dot whatever the device locale; null becomes an empty string.
		if (lValue is IFormattable) {
			return ((IFormattable)lValue).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
		}
		return lValue.ToString();
	}
	
	public static int Len(string lStr) {
		// Treats null as length 0, which Asc and StrToAsc rely on when given null.
		return (lStr == null) ? 0 : lStr.Length;
	}
	
	public static string Left(string lStr, int lLen) {
		if (lStr == null || lLen <= 0) {
			return string.Empty;
		}
		// Counts past the end give the whole string, so Left("abc", 5) is "abc"; a null string or
		// a count of 0 or less gives "".
		return (lLen >= lStr.Length) ? lStr : lStr.Substring(0, lLen);
	}
	
	public static string Right(string lStr, int lLen) {
		if (lStr == null || lLen <= 0) {
			return string.Empty;
		}
		// Right("abcdef", 2) takes Substring(4) and gives "ef"; counts past the end give the whole
		// string.
		return (lLen >= lStr.Length) ? lStr : lStr.Substring(lStr.Length - lLen);
	}
	
	public static string Mid(string lStr, int lStart, int lLen) {
		// lStart is 1-based, and a start just past the end (length + 1) still passes this check,
		// ending with an empty substring.
		if (lStr == null || lStart > lStr.Length || lLen <= 0) {
			return string.Empty;
		}
		if (lStart < 1) {
			// Starts below 1 are moved to 1 without shortening lLen, so Mid("abc", 0, 2) gives
			// "ab".
			lStart = 1;
		}
		// The length is cut to what remains from lStart: Mid("abcdef", 3, 10) takes Substring(2,
		// 4) and gives "cdef".
		return lStr.Substring(lStart - 1, Math.Min(lLen, lStr.Length - lStart + 1));
	}
	
	// Position (from 1) of lFind in lStr, 0 when it is not there.
	public static int inStr(string lStr, string lFind) {
		if (lStr == null || lFind == null) {
			return 0;
		}
		// IndexOf's -1 for "not found" becomes 0 and a 0-based hit becomes 1-based; an empty lFind
		// matches at position 1. Ordinal comparison matches exact char codes, independent of
		// culture.
		return lStr.IndexOf(lFind, StringComparison.Ordinal) + 1;
	}
	
	public static string Chr(int lCode) {
		// Casts the code straight to a UTF-16 char, so Chr(34) is the double quote that
		// CheckInvalidChar looks for.
		return ((char)lCode).ToString();
	}
	
	public static long Asc(string lStr) {
		// Only the code of the first char is returned; null or empty gives 0.
		return (Len(lStr) == 0) ? 0 : (long)lStr[0];
	}
	
	// The number at the start of the text ("12abc" gives 12); text without one gives 0.
	static double ValNum(string lStr) {
		if (lStr == null) {
			return 0;
		}
		// The text is trimmed first, so " 42" reads as 42.
		lStr = lStr.Trim();
		int i = 0;
		// One leading sign is allowed, then digits and dots are taken greedily; "-3.5kg" keeps
		// "-3.5" and gives -3.5, while "1e5" keeps only "1".
		if (i < lStr.Length && (lStr[i] == '-' || lStr[i] == '+')) {
			i++;
		}
		while (i < lStr.Length && (char.IsDigit(lStr[i]) || lStr[i] == '.')) {
			i++;
		}
		double lNum;
		// The TryParse result is not checked: when the kept prefix does not parse (empty, a lone
		// sign, or several dots as in "1.2.3"), lNum stays 0 and 0 is returned.
		double.TryParse(lStr.Substring(0, i), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lNum);
		return lNum;
	}
	
	public static long Val(string lStr) {
		// The cast truncates toward zero, so Val("-3.9") is -3 and Val("7.9") is 7.
		return (long)ValNum(lStr);
	}
	
	public static int ObjVal(object lValue) {
		if (lValue == null) {
			return 0;
		}
		// Strings follow the same prefix rule as Val, so "12abc" gives 12.
		if (lValue is string) {
			return (int)ValNum((string)lValue);
		}
		return (int)Convert.ToDouble(lValue, System.Globalization.CultureInfo.InvariantCulture);
	}
	
	public static float Round(float lValue, int lDigits) {
		// Midpoints round away from zero, so Round(2.5f, 0) gives 3 and Round(-2.5f, 0) gives -3,
		// where the default .NET rounding would give 2 and -2.
		return (float)Math.Round(lValue, lDigits, MidpointRounding.AwayFromZero);
	}
	
	// ---- Splitting a reply ----
	// The text before the first lSep and the text after it.
	public static string[] getData(string lStr, string lSep) {
		string[] lArr = new string[2];
		// Only the first occurrence splits: getData("a|b|c", "|") finds position 2, takes
		// Left(..., 1) = "a" and Substring(2) = "b|c".
		int lPos = inStr(lStr, lSep);
		if (lPos > 0) {
			lArr[0] = Left(lStr, lPos - 1);
			lArr[1] = lStr.Substring(lPos - 1 + lSep.Length);
		}
		else {
			// Without the separator, the whole text is the first part and the second is "", so
			// callers can always index both entries.
			lArr[0] = (lStr == null) ? string.Empty : lStr;
			lArr[1] = string.Empty;
		}
		return lArr;
	}
	
	// Every field of lStr; lSep ends each field, so a last lSep adds no empty field.
	public static Array getData2(string lStr, string lSep) {
		Array lArr = new Array();
		// Null or empty text gives an empty Array rather than one empty field.
		if (Len(lStr) == 0) {
			return lArr;
		}
		string[] lFields = lStr.Split(new string[] { lSep }, StringSplitOptions.None);
		int lCount = lFields.Length;
		// A trailing separator closes the last field: "a,b," splits into "a", "b", "" and the
		// count drops to 2, while inner empty fields stay, so "a,,b" gives three. This is what
		// lets StrToColor read the trailing comma ColorToStr writes.
		if (lStr.EndsWith(lSep, StringComparison.Ordinal)) {
			lCount--;
		}
		for (int i = 0; i < lCount; i++) {
			lArr.Push(lFields[i]);
		}
		return lArr;
	}
	
	// Field lNo of a split reply as a number; a field that is not there reads as 0.
	public static double ArrayNum(Array lArr, int lNo) {
		// Indices below 0 or past the end give 0 instead of throwing; a present field still reads
		// only its numeric prefix through ValNum.
		return (lNo >= 0 && lNo < lArr.length) ? ValNum(CStr(lArr[lNo])) : 0;
	}
	
	// Field lNo as text; lUTF8 reads the hex text format (see gUTF8ToStr).
	public static string ArrayStr(Array lArr, int lNo, bool lUTF8) {
		// Out-of-range indices give "", which gUTF8ToStr passes back unchanged when lUTF8 is set.
		string lStr = (lNo >= 0 && lNo < lArr.length) ? CStr(lArr[lNo]) : string.Empty;
		return lUTF8 ? gUTF8ToStr(lStr) : lStr;
	}
	
	// ---- Text that is not ASCII: "<bytes-1> <HEX of the UTF-8 bytes>" + gUTF8 ----
	public static string gStrToUTF8(string lStr) {
		if (lStr == null) {
			return string.Empty;
		}
		bool lAscii = true;
		// Any char outside 32 to 126, control characters included, switches to the encoded form;
		// the loop does not stop at the first one.
		foreach (char c in lStr) {
			if (c > 126 || c < 32) {
				lAscii = false;
			}
		}
		if (lAscii) {
			// Printable ASCII is returned unchanged with no marker, which is why gUTF8ToStr lets
			// marker-free text through.
			return lStr;
		}
		byte[] lBytes = System.Text.Encoding.UTF8.GetBytes(lStr);
		// The prefix is the byte count minus one. "é" is two UTF-8 bytes C3 A9, so it becomes "1
		// C3A9" followed by gUTF8; Convert.ToHexString writes uppercase digits.
		return CStr(lBytes.Length - 1) + " " + Convert.ToHexString(lBytes) + gUTF8;
	}
	
	// Text without the marker is given back as it is.
	public static string gUTF8ToStr(string lStr) {
		int lSpace = inStr(lStr, " ");
		// No space, a space in the first position or a missing trailing marker means plain text,
		// which is returned as it is; null comes back as "".
		if (lSpace <= 1 || !lStr.EndsWith(gUTF8, StringComparison.Ordinal)) {
			return (lStr == null) ? string.Empty : lStr;
		}
		// The hex runs from after the first space up to the marker.
		string lHex = lStr.Substring(lSpace, lStr.Length - lSpace - gUTF8.Length);
		// The count before the space must match the hex length: for "1 C3A9" plus the marker,
		// Val("1") + 1 = 2 and 4 / 2 = 2, so decoding goes ahead. A mismatch returns the input as
		// it came.
		if (Val(Left(lStr, lSpace - 1)) + 1 != lHex.Length / 2) {
			return lStr;
		}
		try {
			return System.Text.Encoding.UTF8.GetString(Convert.FromHexString(lHex));
		}
		catch (FormatException) {
			// Odd-length or non-hex digits make FromHexString throw FormatException, and the input
			// is returned unchanged.
			return lStr;
		}
	}
	
	// ---- Wire and save data: key number (getEncodeRndNo) + gEnc + HEX of the bytes xor the key ----
	public static string EncodeStr(string lStr) {
		// Random.value can return 1.0, which gives Int(50) + 1 = 51; the clamp keeps the key
		// number within the 1 to 50 that getEncodeRndNo covers. UnityEngine.Random is used
		// directly rather than Rnd, so gRndSeed is not consumed here.
		int lKeyNo = (int)Int(UnityEngine.Random.value * 50) + 1;
		if (lKeyNo > 50) {
			lKeyNo = 50;
		}
		// Null input is encoded as an empty string, giving just the key number and gEnc.
		byte[] lBytes = System.Text.Encoding.UTF8.GetBytes(lStr == null ? string.Empty : lStr);
		XorKey(lBytes, getEncodeRndNo(lKeyNo));
		// The output is the key number in decimal, then gEnc, then uppercase hex: key 7 with three
		// bytes gives "7", gEnc and six hex digits.
		return CStr(lKeyNo) + gEnc + Convert.ToHexString(lBytes);
	}
	
	public static string DecodeStr(string lStr) {
		// Splits at the first gEnc, so the key number is whatever Val reads before it.
		string[] lArr = getData(lStr, gEnc);
		int lKeyNo = (int)Val(lArr[0]);
		// The marker test covers text without gEnc, where getData puts everything in lArr[0] and a
		// bare "12" would otherwise pass the range check. Any failure returns "".
		if (lKeyNo < 1 || lKeyNo > 50 || inStr(lStr, gEnc) == 0) {
			return string.Empty;
		}
		try {
			byte[] lBytes = Convert.FromHexString(lArr[1]);
			// XOR with the same key restores the bytes, because applying the key twice cancels
			// out.
			XorKey(lBytes, getEncodeRndNo(lKeyNo));
			return System.Text.Encoding.UTF8.GetString(lBytes);
		}
		catch (FormatException) {
			// Bad hex in the payload gives "".
			return string.Empty;
		}
	}
	
	/// <summary>
	/// Applies the key cyclically and in place: byte i is XORed with key char i mod key length. The
	/// byte cast keeps only the low 8 bits, so key chars above 255 still yield a byte.
	/// </summary>
	static void XorKey(byte[] lBytes, string lKey) {
		for (int i = 0; i < lBytes.Length; i++) {
			lBytes[i] = (byte)(lBytes[i] ^ lKey[i % lKey.Length]);
		}
	}
	
	// ---- Dates: "yyyy/MM/dd HH:mm:ss" ----
	public static string DateToStr(DateTime lDate) {
		// The invariant culture keeps "/" and ":" as written whatever the device locale, and HH
		// gives a 24-hour clock; the output parses back with StrToDate's first format.
		return lDate.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
	}
	
	public static DateTime StrToDate(string lStr) {
		DateTime lDate;
		// Formats are tried in order, so unpadded parts and strings without seconds or without a
		// time are also accepted.
		string[] lFormats = { "yyyy/MM/dd HH:mm:ss", "yyyy/M/d H:m:s", "yyyy/MM/dd HH:mm", "yyyy/MM/dd", "yyyy/M/d" };
		if (DateTime.TryParseExact(lStr == null ? string.Empty : lStr.Trim(), lFormats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out lDate)) {
			return lDate;
		}
		// Text that matches no format (or null) gives default(DateTime), DateTime.MinValue, so a
		// difference measured to it comes out hugely negative and getAdvBuyHorseDate and
		// TimeStrFromSec show zero.
		return default(DateTime);
	}
	
	// Whole seconds (or hours) from lFrom to lTo; negative when lTo is earlier.
	public static long DateBetweenToSecond(DateTime lFrom, DateTime lTo) {
		// Math.Floor rounds toward the earlier time, so a gap of -0.5 s gives -1 and 59.9 s gives
		// 59; DateTime subtraction ignores the values' Kind.
		return (long)Math.Floor((lTo - lFrom).TotalSeconds);
	}
	
	public static int DateBetweenToHours(DateTime lFrom, DateTime lTo) {
		// Hours are floored the same way, so 89 minutes gives 1.
		return (int)Math.Floor((lTo - lFrom).TotalHours);
	}
	
	// "mm:ss:ff.f" (minutes, seconds, hundredths) as hundredths of a second; "" gives 0.
	public static long TimeToNumber(string lTime) {
		// Fewer than three colon-separated parts gives 0.
		string[] lArr = (lTime == null) ? new string[0] : lTime.Split(':');
		if (lArr.Length < 3) {
			return 0;
		}
		// Minutes count 6000, seconds 100, and the last part is rounded: "1:02:35.6" gives 6000 +
		// 200 + 36 = 6236. The first two parts are truncated by Val.
		return (long)(Val(lArr[0]) * 6000 + Val(lArr[1]) * 100 + Math.Round(ValNum(lArr[2])));
	}
	
	// Seconds, or the time left until a date (what RecordF.Draw_RecordEventPeriod passes), as "h:mm:ss"; none left shows "0:00:00".
	public static string TimeStrFromSec(string lSec) {
		// Text containing "/" is read as a date and measured from the local DateTime.Now, not the
		// server-adjusted clock getAdvBuyHorseDate uses; other text is read with Val.
		long lNum = inStr(lSec, "/") > 0 ? DateBetweenToSecond(DateTime.Now, StrToDate(lSec)) : Val(lSec);
		if (lNum < 0) {
			lNum = 0;
		}
		// Hours are not padded or wrapped, while minutes and seconds are two digits: 3725 gives
		// "1:02:05" and 90000 gives "25:00:00".
		return CStr(lNum / 3600) + ":" + Right("0" + CStr((lNum / 60) % 60), 2) + ":" + Right("0" + CStr(lNum % 60), 2);
	}
	
	public static float Rnd() {
		float result;
		// The seed is only used once it is at least 100 characters long; shorter seeds fall back
		// to UnityEngine.Random.value.
		if (Len(gRndSeed) >= 100) {
			float lRND;
			lRND = default(float);
			string lTop = string.Empty;
			lTop = Left(gRndSeed, 1);
			// The first three characters are read as a number and divided by 1000, so a seed
			// starting "123" gives 0.123. A leading "000" is changed to 1, so results run from
			// 0.001 to 0.999 and are never 0.
			lRND = (float)Val(Left(gRndSeed, 3));
			if (lRND == 0) {
				lRND = 1;
			}
			lRND = (lRND / 1000);
			// The first character moves to the end, so the next call reads a window one character
			// further on, and the seed length stays the same.
			gRndSeed = RuntimeServices.op_Addition(Right(gRndSeed, (Len(gRndSeed) - 1)), lTop);
			result = lRND;
		}
		else {
			// This path can return any value from 0 to 1 inclusive.
			result = UnityEngine.Random.value;
		}
		return result;
	}
	
	public static string RndSeed(int lLen) {
		int i = 0;
		string lStr = string.Empty;
		lStr = string.Empty;
		// Each digit is Int(Rnd() * 10), and each Rnd call also rotates gRndSeed when the seed is
		// in use.
		for (i = 1; i <= lLen; i++) {
			lStr = RuntimeServices.op_Addition(lStr, CStr(Int((Rnd() * 10))));
		}
		return lStr;
	}
	
	public static string RndStrNo() {
		int i;
		i = default(int);
		int lMax;
		lMax = default(int);
		string lStr = string.Empty;
		// The length is Int(Rnd() * 17) + 3, which is 3 to 19 for Rnd values below 1.
		lMax = (int)(Int((Rnd() * 17)) + 3);
		lStr = string.Empty;
		for (i = 1; i <= lMax; i++) {
			// Mid takes position Int(Rnd() * 52) + 1, one of the first 52 characters (the letters)
			// for Rnd values below 1.
			lStr = RuntimeServices.op_Addition(lStr, Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1", (int)(Int((Rnd() * 52)) + 1), 1));
		}
		return lStr;
	}
	
	public static string RndShortStrNo() {
		int i;
		i = default(int);
		int lMax;
		lMax = default(int);
		string lStr = string.Empty;
		// The length is Int(Rnd() * 3) + 2, which is 2 to 4 for Rnd values below 1.
		lMax = (int)(Int((Rnd() * 3)) + 2);
		lStr = string.Empty;
		for (i = 1; i <= lMax; i++) {
			lStr = RuntimeServices.op_Addition(lStr, Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1", (int)(Int((Rnd() * 52)) + 1), 1));
		}
		return lStr;
	}
	
	public static string RndKey(int lLen) {
		int i;
		i = default(int);
		string lStr = string.Empty;
		for (i = 1; i <= lLen; i++) {
			// Position Int(Rnd() * 62) + 1 picks from the first 62 characters of the list for Rnd
			// values below 1.
			lStr = RuntimeServices.op_Addition(lStr, Mid("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz12345678901", (int)(Int((Rnd() * 62)) + 1), 1));
		}
		return lStr;
	}
	
	public static bool CheckisEnglish(string lStr) {
		int i;
		i = default(int);
		int lAsc;
		lAsc = default(int);
		bool result;
		result = default(bool);
		result = true;
		// Accepts printable ASCII 32 to 126 except the double quote (34) and backslash (92). The
		// loop stops at the first rejected char, and an empty string passes.
		for (i = 0; i < lStr.Length; i++) {
			lAsc = lStr[i];
			if (lAsc < 32 || lAsc > 126 || lAsc == 34 || lAsc == 92) {
				result = false;
				break;
			}
		}
		return result;
	}
	
	public static void CheckisJapanese(string lStr) {
	}
	
	public static bool CheckInvalidChar(string lStr) {
		bool CheckInvalidChar;
		CheckInvalidChar = true;
		// Only a double quote fails; any other text, empty included, returns true.
		if (inStr(lStr, Chr(34)) > 0) {
			CheckInvalidChar = false;
		}
		return CheckInvalidChar;
	}
	
	public static bool CheckEmail(string lEmail) {
		int i;
		i = default(int);
		string lChr = string.Empty;
		bool result;
		result = default(bool);
		result = true;
		// Each char must be a letter, digit, underscore, hyphen, at sign or dot. The position and
		// count of "@" are not checked, and an empty address passes.
		for (i = 1; i <= lEmail.Length; i++) {
			lChr = Mid(lEmail, i, 1);
			if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890_-@.", lChr) <= 0) {
				result = false;
				break;
			}
		}
		return result;
	}
	
	public static bool CheckMemberID(string lMemberID) {
		int i;
		i = default(int);
		string lChr = string.Empty;
		bool result;
		result = default(bool);
		result = true;
		// Digits only; an empty ID passes.
		for (i = 1; i <= lMemberID.Length; i++) {
			lChr = Mid(lMemberID, i, 1);
			if (inStr("1234567890", lChr) <= 0) {
				result = false;
				break;
			}
		}
		return result;
	}
	
	public static bool CheckPassword(string lPWD) {
		int i;
		i = default(int);
		string lChr = string.Empty;
		bool result;
		result = default(bool);
		result = true;
		// The length must be 8 to 10 before the letters-and-digits check runs; null has length 0
		// and fails here.
		if (Len(lPWD) < 8 || Len(lPWD) > 10) {
			result = false;
		}
		else {
			for (i = 1; i <= lPWD.Length; i++) {
				lChr = Mid(lPWD, i, 1);
				if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890", lChr) <= 0) {
					result = false;
					break;
				}
			}
		}
		return result;
	}
	
	public static bool CheckKeyCode(string lKeyCode) {
		int i;
		i = default(int);
		string lChr = string.Empty;
		bool result;
		result = default(bool);
		result = true;
		// Letters and digits of any length pass, empty included.
		for (i = 1; i <= lKeyCode.Length; i++) {
			lChr = Mid(lKeyCode, i, 1);
			if (inStr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz1234567890", lChr) <= 0) {
				result = false;
				break;
			}
		}
		return result;
	}
	
	public static Vector3 VectorMove(Vector2 lStartVec, Vector2 lEndVec, Vector3 lCurVec, float lMSec, float lTimeElapsed) {
		// Each axis moves toward lEnd by the full start-to-end distance times lTimeElapsed /
		// lMSec, then clamps at the end, so the point arrives after lMSec of elapsed time whatever
		// the frame rate. Going from 0 to 100 over 1000 with 16 elapsed moves 1.6 per call.
		if (lStartVec.x <= lEndVec.x) {
			if (lStartVec.x < lEndVec.x) {
				lCurVec.x += (lEndVec.x - lStartVec.x) * lTimeElapsed / lMSec;
				if (lCurVec.x > lEndVec.x) {
					lCurVec.x = lEndVec.x;
				}
			}
			else {
				// When start and end match on an axis, that axis snaps to the start value.
				lCurVec.x = lStartVec.x;
			}
		}
		else {
			lCurVec.x -= (lStartVec.x - lEndVec.x) * lTimeElapsed / lMSec;
			if (lCurVec.x < lEndVec.x) {
				lCurVec.x = lEndVec.x;
			}
		}
		if (lStartVec.y <= lEndVec.y) {
			if (lStartVec.y < lEndVec.y) {
				lCurVec.y += (lEndVec.y - lStartVec.y) * lTimeElapsed / lMSec;
				if (lCurVec.y > lEndVec.y) {
					lCurVec.y = lEndVec.y;
				}
			}
			else {
				lCurVec.y = lStartVec.y;
			}
		}
		else {
			lCurVec.y -= (lStartVec.y - lEndVec.y) * lTimeElapsed / lMSec;
			if (lCurVec.y < lEndVec.y) {
				lCurVec.y = lEndVec.y;
			}
		}
		// z is 0.5 while x or y is still moving. Once both reach the end, z rises by 0.5 *
		// lTimeElapsed / 300 per call up to 1, taking 300 units of elapsed time to go from 0.5 to
		// 1.
		if (lCurVec.x == lEndVec.x && lCurVec.y == lEndVec.y) {
			if (lCurVec.z < 1) {
				lCurVec.z += 0.5f * lTimeElapsed / 300;
				if (lCurVec.z > 1) {
					lCurVec.z = 1;
				}
			}
		}
		else {
			lCurVec.z = 0.5f;
		}
		return lCurVec;
	}
	
	// The point lDistance from lFrom on the way to lTo.
	public static Vector3 MovePointBetweenVector(Vector3 lFrom, Vector3 lTo, long lDistance) {
		// Returns lFrom when the two points coincide, which avoids a division by zero.
		float lLen = Vector3.Distance(lFrom, lTo);
		if (lLen == 0) {
			return lFrom;
		}
		// lRate is not clamped, so a distance longer than the gap goes past lTo and a negative one
		// goes backward. From (0,0,0) to (10,0,0) with 4, the result is (4,0,0).
		float lRate = lDistance / lLen;
		return new Vector3(lFrom.x + (lTo.x - lFrom.x) * lRate, lFrom.y + (lTo.y - lFrom.y) * lRate, lFrom.z + (lTo.z - lFrom.z) * lRate);
	}
	
	public static int InArray(Array lArr, object lValue) {
		int i = 0;
		i = -1;
		// Returns the first index whose entry equals lValue under the Boo runtime's equality, or
		// -1 when none does or the Array is empty.
		for (int _i = 0; _i < lArr.length; _i++) {
			if (RuntimeServices.EqualityOperator(lArr[_i], lValue)) {
				i = _i;
				break;
			}
		}
		return i;
	}
	
	public static long StrToAsc(string lStr) {
		long lVal = 0L;
		int i;
		i = default(int);
		// Sums the char codes: "AB" gives 65 + 66 = 131, and null or "" gives 0. Different strings
		// can give the same sum.
		for (i = 1; i <= Len(lStr); i++) {
			lVal += Asc(Mid(lStr, i, 1));
		}
		return lVal;
	}
	
	public static Color StrToColor(string lColorStr) {
		float lR;
		lR = default(float);
		float lG;
		lG = default(float);
		float lB;
		lB = default(float);
		float lA;
		lA = default(float);
		// Reads "r,g,b,a" with each part from 0 to 1; a missing or non-numeric part reads as 0, so
		// "1,0.5,0" gives an alpha of 0.
		Array lVec = getData2(lColorStr, ",");
		lR = (float)ArrayNum(lVec, 0);
		lG = (float)ArrayNum(lVec, 1);
		lB = (float)ArrayNum(lVec, 2);
		lA = (float)ArrayNum(lVec, 3);
		// Each channel is clamped to 0 to 1, so 1.5 becomes 1 and -0.2 becomes 0.
		if (lR <= 1) {
		}
		else {
			lR = 1;
		}
		if (lR >= 0) {
		}
		else {
			lR = 0;
		}
		if (lG <= 1) {
		}
		else {
			lG = 1;
		}
		if (lG >= 0) {
		}
		else {
			lG = 0;
		}
		if (lB <= 1) {
		}
		else {
			lB = 1;
		}
		if (lB >= 0) {
		}
		else {
			lB = 0;
		}
		if (lA <= 1) {
		}
		else {
			lA = 1;
		}
		if (lA >= 0) {
		}
		else {
			lA = 0;
		}
		return new Color(lR, lG, lB, lA);
	}
	
	public static string ColorToStr(Color lColor) {
		// Writes each channel with the invariant culture and a trailing comma, as in "1,0.5,0,1,".
		// getData2 drops the final empty field, so StrToColor reads the text back.
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(lColor.r), ","), CStr(lColor.g)), ","), CStr(lColor.b)), ","), CStr(lColor.a)), ",");
	}
	
	public static string TimeAddMin(long lMin) {
		string lNewDate = string.Empty;
		// A count that is 0 as an int gives "" rather than the current time; otherwise local time
		// plus lMin minutes is formatted by DateToStr.
		if (((int)lMin) != 0) {
			DateTime lDate = DateTime.Now;
			lDate = lDate.AddMinutes(lMin);
			lNewDate = DateToStr(lDate);
		}
		return lNewDate;
	}
	
	/// <summary>
	/// Ranks entries 1 to length - 1 of lSortArr (index 0 is not used) and writes into
	/// lReturnArr[k] the original index of the entry at rank k. lSortType 1 sorts ascending and any
	/// other value descending. Every entry is compared with every other, so the cost grows with the
	/// square of the count.
	/// </summary>
	public static Array SortArray(Array lSortArr, Array lReturnArr, bool lSortString, int lSortType) {
		int i = 0;
		int j = 0;
		int lCur = 0;
		int lLimit = 0;
		i = 1;
		for (i = 1; i <= lSortArr.length - 1; i++) {
			// Slots 1 onward of lReturnArr are cleared to 0 so that free ranks can be found;
			// lReturnArr needs at least as many slots as lSortArr.
			lReturnArr[i] = 0;
		}
		// This branch runs when lSortString is true and compares the entries as strings.
		// Otherwise entries are unboxed as floats.
		if (lSortString) {
			string lSortStr = string.Empty;
			string lTmp = string.Empty;
			for (i = 1; i <= lSortArr.length - 1; i++) {
				object lSortObj = lSortArr[i];
				if (!(lSortObj is string)) {
					lSortObj = RuntimeServices.Coerce(lSortObj, typeof(string));
				}
				lSortStr = (string)lSortObj;
				// An entry's rank starts at 1 and gains one for each other entry that sorts before
				// it. Ascending with 30, 10, 20 at indices 1, 2, 3, they get ranks 3, 1 and 2, so
				// slots 1 to 3 end up holding 2, 3, 1.
				lCur = 1;
				for (j = 1; j <= lSortArr.length - 1; j++) {
					if (i != j) {
						object lTmpObj = lSortArr[j];
						if (!(lTmpObj is string)) {
							lTmpObj = RuntimeServices.Coerce(lTmpObj, typeof(string));
						}
						lTmp = (string)lTmpObj;
						if (lSortType == 1) {
							if (lSortStr.CompareTo(lTmp) > 0 && lCur < lSortArr.length - 1) {
								lCur++;
							}
						}
						else {
							if (lSortStr.CompareTo(lTmp) < 0 && lCur < lSortArr.length - 1) {
								lCur++;
							}
						}
					}
				}
				// Equal entries compute the same rank, so a taken slot moves the entry to the next
				// free one; two 5s take ranks 1 and 2 in index order.
				while (!RuntimeServices.EqualityOperator(lReturnArr[lCur], 0)) {
					if (lCur < lSortArr.length - 1) {
						lCur++;
					}
					else {
						break;
					}
				}
				lReturnArr[lCur] = i;
			}
		}
		else {
			float lVal1 = 0;
			float lVal2 = 0;
			for (i = 1; i <= lSortArr.length - 1; i++) {
				// Entries must unbox as float in this branch.
				lVal1 = RuntimeServices.UnboxSingle(lSortArr[i]);
				lCur = 1;
				for (j = 1; j <= lSortArr.length - 1; j++) {
					if (i != j) {
						lVal2 = RuntimeServices.UnboxSingle(lSortArr[j]);
						if (lSortType == 1) {
							if (lVal1 > lVal2 && lCur < lSortArr.length - 1) {
								lCur++;
							}
						}
						else {
							if (lVal1 < lVal2 && lCur < lSortArr.length - 1) {
								lCur++;
							}
						}
					}
				}
				while (!RuntimeServices.EqualityOperator(lReturnArr[lCur], 0)) {
					if (lCur < lSortArr.length - 1) {
						lCur++;
					}
					else {
						break;
					}
				}
				lReturnArr[lCur] = i;
			}
		}
		return lReturnArr;
	}
	
	public static bool CheckInArea(Vector2 lPressPos, Rect lArea) {
		bool result;
		result = false;
		// lArea is in design coordinates and is scaled through ALeft and ATop before being
		// compared with lPressPos, which must be in screen pixels. Points on the edges count as
		// inside.
		if (lPressPos.x >= ALeft(lArea.x) && lPressPos.x <= ALeft(lArea.x + lArea.width) && lPressPos.y >= ATop(lArea.y) && lPressPos.y <= ATop(lArea.y + lArea.height)) {
			result = true;
		}
		return result;
	}
	
	public static bool CheckAnimationisPlay(Animator lAnimator, string lCurAnimationStr) {
		bool result;
		result = false;
		// Only the current state of layer 0 is checked; during a transition the state being
		// blended into is not reported.
		if (lAnimator.GetCurrentAnimatorStateInfo(0).IsName(lCurAnimationStr)) {
			result = true;
		}
		return result;
	}
	
	// The saddle cloth colour of a race: international races 1, series races 2, others 0.
	public static int getClothColor(int lRaceInt, int lRaceClass, int lRaceSeries) {
		// An international race takes colour 1 even when it is also a series race.
		if (lRaceInt > 0) {
			return 1;
		}
		return (lRaceSeries > 0) ? 2 : 0;
	}
	
	// Action points come back one a race: (gActionCount, gActionRacNo) is the race at which they are full.
	public static int getCurActionPoint() {
		// Each (count, race number) pair is flattened to count * gNoofRaceList + race number so
		// the two can be subtracted. With 10 races per list and a maximum of 5, being full at (3,
		// 4) = 34 while now at (3, 1) = 31 leaves 3 races, which gives 2 points.
		long lLeft = (gActionCount * RaceF.gNoofRaceList + gActionRacNo) - (RaceF.gRAICount * RaceF.gNoofRaceList + RaceF.gRAIRacNo);
		if (lLeft <= 0) {
			return gMaxActionPoint;
		}
		// The floor at 0 covers waits longer than the maximum.
		return (int)Math.Max(0, gMaxActionPoint - lLeft);
	}
	
	public static void AddCredits(long lCredits) {
		// No limit is applied here or in ReduceCredits, so gCredits can go below zero.
		gCredits += lCredits;
	}
	
	public static void ReduceCredits(long lCredits) {
		gCredits -= lCredits;
	}
	
	// lValue as a percentage of lMax.
	public static float CalBarRatio(float lValue, int lMax) {
		// 30 of 120 gives 25. The result is not clamped, so values above lMax give more than 100,
		// and lMax 0 gives infinity or NaN.
		return lValue * 100 / lMax;
	}
	
	// The device type sent with requests: 1 iOS, 2 Android (the plug-ins are the Android ones).
	public static void PlatformSetup() {
		gDeviceType = 2;
	}
	
	public static int getSeriesColour(string lSeries) {
		// Series "1" to "9" map to colour numbers; any other text, null included, keeps the
		// default 1.
		int lVal = 1;
		if (lSeries == "1") {
			lVal = 1;
		}
		else {
			if (lSeries == "2") {
				lVal = 1;
			}
			else {
				if (lSeries == "3") {
					lVal = 1;
				}
				else {
					if (lSeries == "4") {
						lVal = 3;
					}
					else {
						if (lSeries == "5") {
							lVal = 4;
						}
						else {
							if (lSeries == "6") {
								lVal = 2;
							}
							else {
								if (lSeries == "7") {
									lVal = 1;
								}
								else {
									if (lSeries == "8") {
										lVal = 2;
									}
									else {
										if (lSeries == "9") {
											lVal = 1;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return lVal;
	}
	
	public static void ClearHorseKingStr() {
		// Clears slots 1 to gHORID.length - 1 only, leaving slot 0; gHORKingHorseList must have at
		// least as many slots as gHORID.
		for (int i = 1; i <= gHORID.length - 1; i++) {
			gHORKingHorseList[i] = string.Empty;
		}
	}
	
	public static void Remain_Notification() {
		// Cancels with argument 0, then schedules five reminders at 1, 3, 7, 30 and 60 days, given
		// in seconds, each with its own text. Their ids go to gSchID slots 1 to 5, and the
		// settings and save data are written straight after.
		EtceteraF.CancelNotification(0);
		EtceteraF.gSchID[1] = (int)EtceteraF.ScheduleNotification((long)(24 * 3600), LangF.gFBDspName, TxtF.Pub_Notice1);
		EtceteraF.gSchID[2] = (int)EtceteraF.ScheduleNotification((long)(3 * 24 * 3600), LangF.gFBDspName, TxtF.Pub_Notice2);
		EtceteraF.gSchID[3] = (int)EtceteraF.ScheduleNotification((long)(7 * 24 * 3600), LangF.gFBDspName, TxtF.Pub_Notice3);
		EtceteraF.gSchID[4] = (int)EtceteraF.ScheduleNotification((long)(30 * 24 * 3600), LangF.gFBDspName, TxtF.Pub_Notice4);
		EtceteraF.gSchID[5] = (int)EtceteraF.ScheduleNotification((long)(60 * 24 * 3600), LangF.gFBDspName, TxtF.Pub_Notice5);
		SaveDataF.SaveSetting();
		SaveDataF.DataSave();
	}
	
	public static Texture2D PrepareSpecialHorseTex(string lSex, int lHR) {
		Texture2D lPNG = null;
		// Builds a 32x32 icon with the sex icon scaled into it; any sex other than "F" uses the
		// male icon.
		Texture2D lTex = new Texture2D(32, 32, TextureFormat.RGBA32, false);
		Debug.Log(RuntimeServices.op_Addition("PrepareSpecialHorseTex=", lHR.ToString()));
		if (lSex == "F") {
			CopyTex(lTex, TexPT_icon_female);
		}
		else {
			CopyTex(lTex, TexPT_icon_male);
		}
		if (lHR >= gMinSpecialHR && lHR <= gMaxSpecialHR) {
			// For a special lHR, the resource "PT_icon_horse" followed by the number is laid over
			// the icon. CombineTexNew returns a new texture, so the loaded asset is unloaded
			// straight after and only the combined copy is kept.
			lPNG = (Texture2D)Resources.Load(RuntimeServices.op_Addition("PT_icon_horse", CStr(lHR)));
			lTex = CombineTexNew(lTex, lPNG, 0, 0);
			Resources.UnloadAsset(lPNG);
			lPNG = null;
		}
		return lTex;
	}
	
	// Copies lSrc into lDst; each pixel of lDst takes the nearest pixel of lSrc.
	public static void CopyTex(Texture2D lDst, Texture2D lSrc) {
		// Does nothing when either texture is null, leaving lDst as it was.
		if (lDst == null || lSrc == null) {
			return;
		}
		Color[] lFrom = lSrc.GetPixels();
		Color[] lTo = new Color[lDst.width * lDst.height];
		for (int y = 0; y < lDst.height; y++) {
			for (int x = 0; x < lDst.width; x++) {
				// Nearest-neighbour by integer scaling: copying 64x64 into 32x32 gives dst (x, y)
				// the src pixel (2x, 2y), and a smaller src repeats pixels. lSrc must be readable
				// for GetPixels.
				lTo[y * lDst.width + x] = lFrom[(y * lSrc.height / lDst.height) * lSrc.width + x * lSrc.width / lDst.width];
			}
		}
		lDst.SetPixels(lTo);
		// Apply uploads the changed pixels; without it the GPU copy stays as it was.
		lDst.Apply();
	}
	
	// Tints every pixel of lTex with lColor (alpha kept).
	public static Texture2D TexAddcolor(Texture2D lTex, Color lColor) {
		Color[] lPixels = lTex.GetPixels();
		for (int i = 0; i < lPixels.Length; i++) {
			// Multiplies channel by channel and changes lTex itself, which is also returned: white
			// (1,1,1) with lColor (0.5,0.2,1) becomes (0.5,0.2,1).
			lPixels[i] = new Color(lPixels[i].r * lColor.r, lPixels[i].g * lColor.g, lPixels[i].b * lColor.b, lPixels[i].a);
		}
		lTex.SetPixels(lPixels);
		lTex.Apply();
		return lTex;
	}
	
	// A copy of lBase with lTop laid over it at lLeft, lBottom (by lTop's alpha).
	public static Texture2D CombineTexNew(Texture2D lBase, Texture2D lTop, int lLeft, int lBottom) {
		// lBase is never changed; the result is a new RGBA32 texture of the same size.
		Texture2D lTex = new Texture2D(lBase.width, lBase.height, TextureFormat.RGBA32, false);
		Color[] lPixels = lBase.GetPixels();
		if (lTop != null) {
			Color[] lOver = lTop.GetPixels();
			// The overlay is clipped at lBase's top and right. lLeft and lBottom count from the
			// bottom-left corner, as GetPixels rows do.
			for (int y = 0; y < lTop.height && y + lBottom < lBase.height; y++) {
				for (int x = 0; x < lTop.width && x + lLeft < lBase.width; x++) {
					Color c = lOver[y * lTop.width + x];
					Color b = lPixels[(y + lBottom) * lBase.width + x + lLeft];
					// Colour is blended by the overlay's alpha, and alpha takes the larger of the
					// two: opaque red under blue at alpha 0.5 gives (0.5, 0, 0.5, 1).
					lPixels[(y + lBottom) * lBase.width + x + lLeft] = new Color(b.r + (c.r - b.r) * c.a, b.g + (c.g - b.g) * c.a, b.b + (c.b - b.b) * c.a, Math.Max(b.a, c.a));
				}
			}
		}
		lTex.SetPixels(lPixels);
		lTex.Apply();
		return lTex;
	}
	
	// The horse's skin: the base skin (blank without one) tinted with its first mark colour.
	public static Texture2D Prepare_HorseTexture(int lHR, int lSex, int lPhase, int lSelect1, int lSelect2, int lBPos, bool lChange, int lClothColor, int lHorseNo, int lMarkColor1, int lMarkColor2, int lPattern, int lPatternColor, int lLineColor, int lHA, int lHD, int lHE, int lHF, int lHG, int lHH, int lHI, int lHJ, int lHK, int lHL, int lHLColor, int lHC) {
		// Forwards with lUserItem false and no base texture, so CopyTex leaves the new texture
		// untouched and only the tint is applied.
		return Prepare_HorseTexture(lHR, lSex, lPhase, lSelect1, lSelect2, lBPos, lChange, lClothColor, lHorseNo, lMarkColor1, lMarkColor2, lPattern, lPatternColor, lLineColor, lHA, lHD, false, null, lHE, lHF, lHG, lHH, lHI, lHJ, lHK, lHL, lHLColor, lHC);
	}
	
	public static Texture2D Prepare_HorseTexture(int lHR, int lSex, int lPhase, int lSelect1, int lSelect2, int lBPos, bool lChange, int lClothColor, int lHorseNo, int lMarkColor1, int lMarkColor2, int lPattern, int lPatternColor, int lLineColor, int lHA, int lHD, bool lUserItem, Texture2D lBaseTexture, int lHE, int lHF, int lHG, int lHH, int lHI, int lHJ, int lHK, int lHL, int lHLColor, int lHC) {
		// The result is always 128x128; a base texture of another size is scaled by CopyTex.
		Texture2D lTex = new Texture2D(128, 128, TextureFormat.RGBA32, false);
		CopyTex(lTex, lBaseTexture);
		// getJockeyColor turns the colour number into the tint.
		return TexAddcolor(lTex, ComHorseF.getJockeyColor(lMarkColor1));
	}
	
	// The jockey's silks: cap (top quarter), body and sleeves (outer quarters) in their first colours.
	public static Texture2D Prepare_UserShirtTexture(int lCapStyle, int lCapColour0, int lCapColour1, int lCapColour2, int lBodyStyle, int lBodyColour0, int lBodyColour1, int lBodyColour2, int lSleeveStyle, int lSleeveColour0, int lSleeveColour1, int lSleeveColour2, int lWidth, int lHeight) {
		// Rows count from the bottom, so rows at or above 3/4 of the height form the top quarter.
		// At a width of 64, x below 16 or at 48 and above is sleeve. Only the first colour of each
		// part is drawn.
		Texture2D lTex = new Texture2D(lWidth, lHeight, TextureFormat.RGBA32, false);
		Color[] lPixels = new Color[lWidth * lHeight];
		for (int y = 0; y < lHeight; y++) {
			for (int x = 0; x < lWidth; x++) {
				int lColour = (y >= lHeight * 3 / 4) ? lCapColour0 : ((x < lWidth / 4 || x >= lWidth * 3 / 4) ? lSleeveColour0 : lBodyColour0);
				lPixels[y * lWidth + x] = ComHorseF.getJockeyColor(lColour);
			}
		}
		lTex.SetPixels(lPixels);
		lTex.Apply();
		return lTex;
	}
	
	public static Texture2D getSpecialHorseTex(string lSex, int lHR) {
		Texture2D result;
		// Special icons are built on first request for each sex and lHR and cached in
		// TexPT_icon_horse_female or TexPT_icon_horse_male, which need slots up to gMaxSpecialHR.
		// Other lHR values get the shared plain icon, and any sex other than "F" is treated as
		// male.
		if (lHR >= gMinSpecialHR && lHR <= gMaxSpecialHR) {
			if (lSex == "F") {
				if (TexPT_icon_horse_female[lHR] == null) {
					TexPT_icon_horse_female[lHR] = PrepareSpecialHorseTex(lSex, lHR);
				}
				result = TexPT_icon_horse_female[lHR];
			}
			else {
				if (TexPT_icon_horse_male[lHR] == null) {
					TexPT_icon_horse_male[lHR] = PrepareSpecialHorseTex(lSex, lHR);
				}
				result = TexPT_icon_horse_male[lHR];
			}
		}
		else {
			if (lSex == "F") {
				result = TexPT_icon_female;
			}
			else {
				result = TexPT_icon_male;
			}
		}
		return result;
	}
	
	public static string getAdvBuyHorseDate() {
		// Uses the server-adjusted time: the local clock plus gServerDiffSec.
		DateTime lDate = DateTime.Now.AddSeconds(NetProcessF.gServerDiffSec);
		long lDif = 0L;
		long lHour = 0L;
		long lMin = 0L;
		long lSec = 0L;
		string lStr = string.Empty;
		lDif = DateBetweenToSecond(lDate, StrToDate(gAdvBuyHorseDate));
		// An expired date, an empty date and an unparsable one (read as MinValue, so the
		// difference is negative) all show "00:00:00".
		if (lDif <= 0 || gAdvBuyHorseDate == string.Empty) {
			lStr = "00:00:00";
		}
		else {
			// lDif / 60 / 60 is integer division before Int, so hours are whole, and minutes and
			// seconds come from what remains: 3725 s gives 1 hour, 2 minutes and 5 seconds.
			lHour = (long)(Int((lDif / 60 / 60)));
			lMin = lDif - (lHour * (60 * 60));
			lMin = (long)(Int((lMin / 60)));
			lSec = lDif - (lHour * (60 * 60) + lMin * 60);
			// Hours below 10 are padded to two digits ("01:02:05"); larger counts are written as
			// they are ("36:00:00").
			if (lHour < 10) {
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Right(RuntimeServices.op_Addition("00", CStr(lHour)), 2), ":"), Right(RuntimeServices.op_Addition("00", CStr(lMin)), 2)), ":"), Right(RuntimeServices.op_Addition("00", CStr(lSec)), 2));
			}
			else {
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CStr(lHour), ":"), Right(RuntimeServices.op_Addition("00", CStr(lMin)), 2)), ":"), Right(RuntimeServices.op_Addition("00", CStr(lSec)), 2));
			}
		}
		return lStr;
	}
	
	public static int getDistanceNo(int lDistance) {
		// Distances map to 1 to 7, with 1600 and 1650 sharing 4 and 2200 and 2400 sharing 7; any
		// other distance gives 1, the same as 1000.
		int lDistanceNo = 1;
		if (lDistance == 1000) {
			lDistanceNo = 1;
		}
		else {
			if (lDistance == 1200) {
				lDistanceNo = 2;
			}
			else {
				if (lDistance == 1400) {
					lDistanceNo = 3;
				}
				else {
					if (lDistance == 1600 || lDistance == 1650) {
						lDistanceNo = 4;
					}
					else {
						if (lDistance == 1800) {
							lDistanceNo = 5;
						}
						else {
							if (lDistance == 2000) {
								lDistanceNo = 6;
							}
							else {
								if (lDistance == 2200 || lDistance == 2400) {
									lDistanceNo = 7;
								}
							}
						}
					}
				}
			}
		}
		return lDistanceNo;
	}
	
	public static bool getSandLandNo(int lLand) {
		bool lisBlock = false;
		// Only land numbers 3, 5 and 8 return true.
		switch (lLand) {
		case 3:
		case 5:
		case 8:
			lisBlock = true;
			break;
		}
		return lisBlock;
	}
	
	public static long getUserYear() {
		long lNo;
		lNo = default(long);
		// A year is 48 weeks; zero or negative counts give year 1.
		if (!(gNoofWeek > 0)) {
			lNo = 1;
		}
		else {
			// Rounds up, so week 48 is year 1 and week 49 is year 2.
			lNo = (long)Int(gNoofWeek / 48);
			if (gNoofWeek % 48 > 0) {
				lNo++;
			}
		}
		return lNo;
	}
	
	public static long getUserMonth() {
		long lNo;
		lNo = default(long);
		// A month is 4 weeks of the 48-week year. Week 48 (remainder 0) is month 12. Otherwise
		// week 5 has remainder 5, 5 / 4 = 1 plus 1 for the leftover gives month 2, and week 4
		// gives month 1.
		lNo = (long)(gNoofWeek % 48);
		if (gNoofWeek % 48 == 0) {
			lNo = 12;
		}
		else {
			lNo = (long)Int((lNo / 4));
			if (gNoofWeek % 4 > 0) {
				lNo++;
			}
		}
		return lNo;
	}
	
	public static int getUserWeek() {
		long lNo;
		lNo = default(long);
		// Gives the week within the month, 1 to 4: week 5 gives 1, and any multiple of 4,
		// including 0, gives 4.
		lNo = (long)(gNoofWeek % 4);
		if (((int)lNo) == 0) {
			lNo = 4;
		}
		return (int)lNo;
	}
	
	public static string getHorseAge(int lNoofMonth) {
		// Uses 48 per year with integer division, so 100 gives "2".
		return CStr(Int(lNoofMonth / 48));
	}
	
	public static string getHorseAgeStr(int lNoofMonth) {
		string lAgeStr = string.Empty;
		string lAge1 = CStr(Int(lNoofMonth / 48));
		// The remainder is counted in groups of 4. For 100, the year is 2 and (100 % 48) / 4 = 1,
		// so the year text is followed by "1" and the month text; 96 gives the year text only.
		string lAge2 = CStr(Int(lNoofMonth % 48 / 4));
		if (lAge2 == "0") {
			lAgeStr = RuntimeServices.op_Addition(lAge1, TxtF.Horse_AgeYear);
		}
		else {
			lAgeStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lAge1, TxtF.Horse_AgeYear), lAge2), TxtF.Horse_AgeMonth);
		}
		return lAgeStr;
	}
	
	public static Texture2D getAbilityTex(int lAbility, int lShow) {
		Texture2D result;
		// lShow 0 hides the grade behind the question-mark box.
		if (lShow != 0) {
			// Grades step every 5 points: below 6 is F3, 6 to 10 is F2, 11 to 15 is F1, then E3,
			// E2, E1, D3 and so on up to A1 at 86 to 90, S at 91 to 95 and SS from 96. For
			// example, 73 falls in 71 to 75 and gets B1.
			if (lAbility < 96) {
				if (lAbility < 91) {
					if (lAbility < 86) {
						if (lAbility < 81) {
							if (lAbility < 76) {
								if (lAbility < 71) {
									if (lAbility < 66) {
										if (lAbility < 61) {
											if (lAbility < 56) {
												if (lAbility < 51) {
													if (lAbility < 46) {
														if (lAbility < 41) {
															if (lAbility < 36) {
																if (lAbility < 31) {
																	if (lAbility < 26) {
																		if (lAbility < 21) {
																			if (lAbility < 16) {
																				if (lAbility < 11) {
																					if (lAbility < 6) {
																						result = TexPT_box_ability_F3;
																					}
																					else {
																						result = TexPT_box_ability_F2;
																					}
																				}
																				else {
																					result = TexPT_box_ability_F1;
																				}
																			}
																			else {
																				result = TexPT_box_ability_E3;
																			}
																		}
																		else {
																			result = TexPT_box_ability_E2;
																		}
																	}
																	else {
																		result = TexPT_box_ability_E1;
																	}
																}
																else {
																	result = TexPT_box_ability_D3;
																}
															}
															else {
																result = TexPT_box_ability_D2;
															}
														}
														else {
															result = TexPT_box_ability_D1;
														}
													}
													else {
														result = TexPT_box_ability_C3;
													}
												}
												else {
													result = TexPT_box_ability_C2;
												}
											}
											else {
												result = TexPT_box_ability_C1;
											}
										}
										else {
											result = TexPT_box_ability_B3;
										}
									}
									else {
										result = TexPT_box_ability_B2;
									}
								}
								else {
									result = TexPT_box_ability_B1;
								}
							}
							else {
								result = TexPT_box_ability_A3;
							}
						}
						else {
							result = TexPT_box_ability_A2;
						}
					}
					else {
						result = TexPT_box_ability_A1;
					}
				}
				else {
					result = TexPT_box_ability_S;
				}
			}
			else {
				result = TexPT_box_ability_SS;
			}
		}
		else {
			result = TexPT_box_ability_question;
		}
		return result;
	}
}
