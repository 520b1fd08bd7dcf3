/*
 * Rewrites text that carries ESC '|' markup into printer control codes, copying all other
 * characters through and counting how many character cells each line takes. DataValidateCheck
 * walks Data once with an output cursor p that equals the builder's length at the start of each
 * pass, so each token is appended in order. A markup token is ESC, '|', optional digits giving a,
 * an optional lowercase letter, then an uppercase command letter. bFont, bFontWidth and bBold hold
 * the style bytes re-sent on size changes within one call. The inherited fields carry the running
 * line width between calls.
 */
using System;
using System.Text;

public class DoDataValidate : POSSetting
{

	/// <summary>
	/// Returns the translated text; an empty Data skips the loop and gives an empty string.
	/// </summary>
	public string DataValidateCheck(string Data)
	{
		long i = 0;
		int o = 0;
		int p = 0;
		int q, r, x;
		bool y;
		int a, b, d;
		string s;
		StringBuilder sb = new StringBuilder("", 4096);
		byte bFont = 0;
		byte bFontWidth = 0;
		byte bBold = 0;
		char c, c2;
		byte tmpA = 0;
		long k = 0;
		int tmpCounter = 0;
		int tmpCounter2 = 0;

		// Line widths 32, 48 and 68 start from style byte 64, and 42, 64 and 92 start from 65; any
		// other width leaves bFont and tmpA at 0 and m_SaveFlag untouched.
		if ((m_RecLineChars == 32) || (m_RecLineChars == 48) || (m_RecLineChars == 68))
		{
			bFont = 64;
			bFontWidth = 0x00;
			bBold = 0x00;
			// tmpA = 1 marks the start of a line; the alignment codes below are emitted only while
			// it is set.
			tmpA = 1;
			// A set m_SaveFlag means the previous call ended mid-line, so counting resumes from
			// the cells it stored in m_RecSidewaysCharsCur.
			if (!m_SaveFlag)
			{
				m_SaveFlag = true;
				tmpCounter = 0;
			}
			else if (m_SaveFlag == true)
			{
				tmpCounter = (int)m_RecSidewaysCharsCur;
			}
			tmpCounter2 = 0;
		}
		else if ((m_RecLineChars == 42) || (m_RecLineChars == 64) || (m_RecLineChars == 92))
		{
			bFont = 65;
			bFontWidth = 0x00;
			bBold = 0x00;
			tmpA = 1;

			if (!m_SaveFlag)
			{
				m_SaveFlag = true;
				tmpCounter = 0;
			}
			else if (m_SaveFlag == true)
			{
				tmpCounter = (int)m_RecSidewaysCharsCur;
			}

			tmpCounter2 = 0;
		}

		// i stays 0, so the loop runs until o reaches the end of Data.
		while (!((o == Data.Length) || (i != 0)))
		{

			// Data[o + 1] is read only when it exists, so a trailing ESC is output as ordinary text.
			if (((Data[o] == 27) && (o + 1 < Data.Length) && (Data[o + 1] == (char)0x7c)))
			{
				y = false;
				// r is the first character after ESC '|'.
				r = o + 2;

				// Digit scanning and the later reads of Data[q] stop at the end of Data, so a
				// sequence cut off there is passed through as text.
				for (q = r; (q < Data.Length) && char.IsDigit(Data[q]); q++)
				{

				}

				// A digit run too long for int makes TryParse leave a = 0, so "\x1B|99999999999C"
				// falls to the default case and is printed as text.
				if (r != q)
				{
					c = Data[r];
					// All digits are used, so "\x1B|12C" gives a = 12.
					int.TryParse(Data.Substring(r, q - r), out a);
				}
				else
				{
					a = 0;
				}

				// x marks where the digits end, which is the lowercase letter if there is one and
				// otherwise the command letter, so q == x later means no letter was given.
				x = q;
				c = (q < Data.Length) ? Data[q] : '\0';

				if (c >= 'a' && c <= 'z')
				{
					q++;

					// Only "rvC" takes a second lowercase letter: x stays on 'r', q moves to 'C',
					// and case 'C' later finds 'v' at Data[x + 1].
					if ((Data[x] == 'r') && (q + 1 < Data.Length) && (Data[q] == 'v') && (Data[q + 1] == 'C'))
					{
						q++;
					}
				}

				// Dispatch on the uppercase command letter; a token cut off at the end reads '\0'
				// and goes to default.
				switch ((q < Data.Length) ? Data[q] : '\0')
				{
					case 'P':
						if (q == x)
						{
							sb.Insert(p, string.Format("\x1Bm"));
							break;
						}

						switch (Data[x])
						{
							case 'f':
								s = "";

								// With the default m_RecLinesToPaperCut of 3, "\x1B|fP" gives
								// three newlines and then ESC m.
								for (d = 0; d < m_RecLinesToPaperCut; d++)
								{
									s += "\n";
								}

								sb.Insert(p, string.Format("{0}\x1Bm", s));
								break;
							case 's':
								sb.Insert(p, string.Format(""));
								break;
							default:
								y = true;
								break;
						}
						break;
					case 'F':
						// c is the lowercase letter, or 'F' itself when none was given, which
						// falls to default and prints the token as text.
						switch (c)
						{
							case 'l':
								s = "";

								// "\x1B|lF" and "\x1B|0lF" both give one newline; "\x1B|3lF" gives
								// three.
								if (a == 0)
								{
									a = 1;
								}

								for (d = 0; d < a; d++)
								{
									s += "\n";
								}

								sb.Insert(p, string.Format("{0}", s));
								break;
							case 'u':
								// k is the count given before the lowercase letter.
								if (m_RotateCtrl == 0)
								{
									// k starts at twice the count, so a = 10 gives ESC '3'
									// char(20) newline, then ESC '3' '<'.
									k = a;
									b = (int)k;
									k *= 2;

									// Above 50, each full 50 emits one more ESC '3' line with k
									// doubled first; a = 120 emits char(480) and char(960), then
									// ends with char(1920).
									if (b > 50)
									{
										int j;

										for (j = 0; j < (b / 50); j++)
										{
											k *= 2;

											if (k == 0)
											{
												k = 1;
											}

											sb.Insert(p, string.Format("\u001B3{0}\n", Convert.ToChar(k)));
											// Each inserted block is four characters, so p moves
											// past it and the next block follows.
											p += 4;
										}

										b -= j * 50;
										k *= 2;
									}

									// A count of 0 becomes char(1); Convert.ToChar throws
									// OverflowException above 65535, which a = 300 reaches with a
									// final k of 76800.
									if (k == 0)
									{
										k = 1;
									}

									sb.Insert(p, string.Format("\u001B3{0}\n\u001B3<", Convert.ToChar(k)));
								}
								break;
							case 'r':
								sb.Insert(p, string.Format(""));
								break;
							default:
								y = true;
								break;
						}
						break;
					case 'T':
						switch (Data[x])
						{
							case 'f':
								sb.Insert(p, string.Format(""));
								break;
							default:
								y = true;
								break;
						}
						break;
					case 'C':
						if (q == x)
						{
							// Without a letter, a picks the size bits: 1 clears 0x20 and 0x10, 2
							// sets 0x20, 3 sets 0x10, 4 sets both; from bFont 64, "\x1B|4C" emits
							// ESC '!' 'p' (112).
							switch (a)
							{
								case 1:
									// tmpCounter2 is the extra cells each later character counts,
									// so 2 and 4, which set 0x20, count two per character.
									tmpCounter2 = 0;

									if ((bFont & 0x20) > 0)
									{
										bFont -= 0x20;
									}

									if ((bFont & 0x10) > 0)
									{
										bFont -= 0x10;
									}

									sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
									// p moves past the three-character ESC '!' so the ESC '-' code
									// re-sent from bBold follows it.
									p += 3;

									if (bBold == 2)
									{
										sb.Insert(p, string.Format("\x1B-2"));
									}
									else if (bBold == 1)
									{
										sb.Insert(p, string.Format("\x1B-1"));
									}
									break;
								case 2:
									tmpCounter2 = 1;

									if ((bFont & 0x20) > 0)
									{
										bFont -= 0x20;
									}

									if ((bFont & 0x10) > 0)
									{
										bFont -= 0x10;
									}

									bFont += 0x20;
									sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
									p += 3;

									if (bBold == 2)
									{
										sb.Insert(p, string.Format("\x1B-2"));
									}
									else if (bBold == 1)
									{
										sb.Insert(p, string.Format("\x1B-1"));
									}
									break;
								case 3:
									tmpCounter2 = 0;

									if ((bFont & 0x20) > 0)
									{
										bFont -= 0x20;
									}

									if ((bFont & 0x10) > 0)
									{
										bFont -= 0x10;
									}

									bFont += 0x10;
									sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
									p += 3;

									if (bBold == 2)
									{
										sb.Insert(p, string.Format("\x1B-2"));
									}
									else if (bBold == 1)
									{
										sb.Insert(p, string.Format("\x1B-1"));
									}
									break;
								case 4:
									tmpCounter2 = 1;

									if ((bFont & 0x20) > 0)
									{
										bFont -= 0x20;
									}

									if ((bFont & 0x10) > 0)
									{
										bFont -= 0x10;
									}

									bFont += 0x30;
									sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
									p += 3;

									if (bBold == 2)
									{
										sb.Insert(p, string.Format("\x1B-2"));
									}
									else if (bBold == 1)
									{
										sb.Insert(p, string.Format("\x1B-1"));
									}
									break;
								default:
									y = true;
									break;
							}
						}
						else
						{
							switch (Data[x])
							{
								case 'b':
									// Bit 3 is forced on and kept in bFont, so later ESC '!' codes
									// repeat it.
									if ((bFont & (1 << 3)) > 0)
									{
										bFont -= (1 << 3);
									}

									bFont += (1 << 3);
									sb.Insert(p, string.Format("\u001BE1"));
									break;
								case 'u':
									// bBold records the ESC '-' level so the size changes above
									// can re-send it.
									if (a == 2)
									{
										bBold = 2;
										sb.Insert(p, string.Format("\x1B-2"));
									}
									else
									{
										bBold = 1;
										sb.Insert(p, string.Format("\x1B-1"));
									}
									break;
								case 'i':
									sb.Insert(p, string.Format(""));
									break;
								case 'r':
									// Data[x + 1] exists here, since the command letter lies after
									// x.
									if (Data[x + 1] == 'v')
									{
										sb.Insert(p, string.Format("\u001DB\u0001"));
									}
									else
									{
										sb.Insert(p, string.Format(""));
									}
									break;
								case 's':
									if (a == 0)
									{
										sb.Insert(p, string.Format(""));
									}
									else
									{
										sb.Insert(p, string.Format(""));
									}
									break;
								case 'h':
									if (a == 1)
									{
										tmpCounter2 = 0;

										if ((bFont & 0x20) > 0)
										{
											bFont -= 0x20;
										}

										if (bBold == 0)
										{
											sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
										}
										else if (bBold == 1)
										{
											sb.Insert(p, string.Format("\x1B!{0}\x1B-1", (char)bFont));
										}
										else if (bBold == 2)
										{
											sb.Insert(p, string.Format("\x1B!{0}\x1B-2", (char)bFont));
										}
									}
									else if (a == 2)
									{
										tmpCounter2 = 1;

										if ((bFont & 0x20) > 0)
										{
											bFont -= 0x20;
										}

										bFont += 0x20;

										// Once bFontWidth is in use, width 2 adds 0x10 to it and
										// sends only GS '!', with no ESC '-' code.
										if (bFontWidth != 0)
										{
											bFontWidth += (1 << 4);
											sb.Insert(p, string.Format("\x1D!{0}", (char)bFontWidth));
											break;
										}
										else
										{
											sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
										}

										// These inserts use the same p as the ESC '!' above, so
										// this text lands in front of it.
										if (bBold == 0)
										{
											sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
										}
										else if (bBold == 1)
										{
											sb.Insert(p, string.Format("\x1B!{0}\x1B-1", (char)bFont));
										}
										else if (bBold == 2)
										{
											sb.Insert(p, string.Format("\x1B!{0}\x1B-2", (char)bFont));
										}
									}
									else if (a >= 3 && a <= 8)
									{
										// Widths 3 to 8 count a cells per character and put a - 1
										// in the high nibble of bFontWidth, keeping its low
										// nibble; from zero, "\x1B|4hC" gives GS '!' '0' (0x30).
										tmpCounter2 = a - 1;

										if ((bFont & 0x20) > 0)
										{
											bFont -= 0x20;
										}

										bFontWidth &= 0xf;

										// A 0x10 bit held in bFont moves to bit 0 of bFontWidth so
										// it is carried in the GS '!' byte.
										if ((bFont & 0x10) > 0)
										{
											bFont -= 0x10;
											bFontWidth += (1 << 0);
										}

										switch (a)
										{
											case 3:
												bFontWidth += (1 << 5);
												break;
											case 4:
												bFontWidth += (1 << 5) + (1 << 4);
												break;
											case 5:
												bFontWidth += (1 << 6);
												break;
											case 6:
												bFontWidth += (1 << 6) + (1 << 4);
												break;
											case 7:
												bFontWidth += (1 << 6) + (1 << 5);
												break;
											case 8:
												bFontWidth += (1 << 6) + (1 << 5) + (1 << 4);
												break;
										}

										sb.Insert(p, string.Format("\x1D!{0}", (char)bFontWidth));
									}
									else
									{
										sb.Insert(p, string.Format(""));
									}
									break;
								case 'v':
									// Every height here resets tmpCounter2 to 0, so later
									// characters count one cell each whatever width was set
									// before.
									switch (a)
									{
										case 1:
											tmpCounter2 = 0;

											if ((bFont & 0x10) > 0)
											{
												bFont -= 0x10;
											}

											if (bBold == 0)
											{
												sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
											}
											else if (bBold == 1)
											{
												sb.Insert(p, string.Format("\x1B!{0}\x1B-1", (char)bFont));
											}
											else if (bBold == 2)
											{
												sb.Insert(p, string.Format("\x1B!{0}\x1B-2", (char)bFont));
											}
											break;
										case 2:
											tmpCounter2 = 0;

											if ((bFont & 0x10) > 0)
											{
												bFont -= 0x10;
											}

											bFont += 0x10;

											if (bBold == 0)
											{
												sb.Insert(p, string.Format("\x1B!{0}", (char)bFont));
											}
											else if (bBold == 1)
											{
												sb.Insert(p, string.Format("\x1B!{0}\x1B-1", (char)bFont));
											}
											else if (bBold == 2)
											{
												sb.Insert(p, string.Format("\x1B!{0}\x1B-2", (char)bFont));
											}
											break;
										case 3:
										case 4:
										case 5:
										case 6:
										case 7:
										case 8:
											tmpCounter2 = 0;

											if ((bFont & 0x10) > 0)
											{
												bFont -= 0x10;
											}

											// Heights 3 to 8 keep the high nibble and put a - 1 in
											// the low nibble, moving a 0x20 bit from bFont in as
											// 0x10; from bFont 0x60 and zero width, "\x1B|3vC"
											// gives 0x12.
											bFontWidth &= 0xf0;

											if ((bFont & 0x20) > 0)
											{
												bFont -= 0x20;
												bFontWidth += (1 << 4);
											}

											switch (a)
											{
												case 3:
													bFontWidth += ((1 << 1));
													break;
												case 4:
													bFontWidth += ((1 << 1) + (1 << 0));
													break;
												case 5:
													bFontWidth += ((1 << 2));
													break;
												case 6:
													bFontWidth += ((1 << 2) + (1 << 0));
													break;
												case 7:
													bFontWidth += ((1 << 2) + (1 << 1));
													break;
												case 8:
													bFontWidth += ((1 << 2) + (1 << 1) + (1 << 0));
													break;
											}

											sb.Insert(p, string.Format("\x1D!{0}", (char)bFontWidth));
											break;
										default:
											sb.Insert(p, string.Format(""));
											break;
									}
									break;
								default:
									y = true;
									break;
							}
						}
						break;
					case 'A':
						switch (Data[x])
						{
							case 'c':
								// Alignment is sent only at a line start and only once, since tmpA
								// is cleared here and by each printed character.
								if (tmpA == 1)
								{
									tmpA = 0;
									sb.Insert(p, string.Format("\u001Ba1"));
									p += 3;
								}
								break;
							case 'r':
								if (tmpA == 1)
								{
									tmpA = 0;
									sb.Insert(p, string.Format("\u001Ba2"));
									p += 3;
								}
								break;
							default:
								y = true;
								break;
						}
						break;
					case 'N':
						// Resets bFont to the starting byte for the line width and bBold to 0;
						// bFontWidth and tmpCounter2 keep their values.
						if ((m_RecLineChars == 32) || (m_RecLineChars == 48) || (m_RecLineChars == 68))
						{
							bFont = 64;
							bBold = 0x00;
						}
						else if ((m_RecLineChars == 42) || (m_RecLineChars == 64) || (m_RecLineChars == 92))
						{
							bFont = 65;
							bBold = 0x00;
						}

						if (tmpA == 1)
						{
							sb.Insert(p, string.Format("\u001Ba0"));
							p += 3;
						}
						sb.Insert(p, string.Format("\u001BE0\x1B-0\x1B!{0}", (char)bFont));
						break;
					case 'L':
						break;
					default:
						y = true;
						break;
				}

				// An unknown token emits just ESC and '|' and steps o past them; its digits and
				// letters then pass through as plain characters and count toward the line width.
				if (y)
				{
					c = Data[o++];
					c2 = Data[o++];
					sb.Insert(p++, string.Format("{0}", c));
					sb.Insert(p++, string.Format("{0}", c2));
				}
				else
				{
					// A recognised token leaves no text: output resumes at the builder's end and
					// input resumes after the command letter.
					p = sb.Length;
					o = q + 1;
				}
			}
			else
			{
				// A line break keeps the widest line so far in m_RecSidewaysChars and clears the
				// carried count and flag.
				if ((Data[o] == '\r') || (Data[o] == '\n'))
				{
					tmpA = 1;

					if (tmpCounter >= m_RecSidewaysChars)
					{
						m_RecSidewaysChars = tmpCounter;
					}

					m_RecSidewaysCharsCur = 0;

					m_SaveFlag = false;
					tmpCounter = 0;
					tmpCounter2 = 0;
				}
				else
				{
					tmpA = 0;
					// Each other character counts tmpCounter2 + 1 cells, so after "\x1B|2C" the
					// text "AB" adds 4.
					tmpCounter += (tmpCounter2 + 1);
				}

				c = Data[o++];
				sb.Insert(p, string.Format("{0}", c));
				p++;
			}

		}

		s = sb.ToString(0, sb.Length);

		// m_SaveFlag is still set only when no line break came, so only then is the count stored;
		// "AB" then "CD\n" makes the second call start at 2 and reach 4 at the break.
		if (m_SaveFlag)
		{
			m_RecSidewaysCharsCur = tmpCounter;
		}

		return s;
	}
}
